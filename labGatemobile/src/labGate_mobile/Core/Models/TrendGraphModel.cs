/*
 * Turns a list of value-trend entries into an OxyPlot chart. It has a date axis at the bottom, a
 * value axis at the left titled with the first entry's unit, red lines for the lower and upper
 * normal limits, and a gray line with circle markers for measured values. All the work runs once
 * in the constructor through applySettings, so later changes to ShowAxisLabels or
 * TitleForBottomAxis do not reach the chart. Entries without ReceiveDateTime add nothing to any
 * series or bound.
 */
using fenlaNex.Core.Api.V2.Response;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Linq;

namespace labGate_mobile.Core.Models
{
    public  class TrendGraphModel : PlotModel
    {
        private IList<GetValueTrendResponse> points;

        public string TitleForBottomAxis { get; set; } 
        public bool ShowAxisLabels;

        public TrendGraphModel(IList<GetValueTrendResponse> points,
                        bool showAxisLabels)
        {
            this.points = points;
            ShowAxisLabels = showAxisLabels;
            TitleForBottomAxis = "";
            // TitleForBottomAxis is still "" when applySettings reads it. An object initializer
            // sets properties only after the constructor, so it cannot give the axis a title.
            applySettings();
        }

        private void applySettings()
        {
            this.Axes.Add(new DateTimeAxis { Position = AxisPosition.Bottom, Title = this.TitleForBottomAxis, StringFormat = null });
            // Requires at least one entry; an empty list throws here when reading points[0].
            this.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Title = this.points[0].Unit });

            LineSeries normMinSeries = new LineSeries() { Color = OxyColors.Red };
            LineSeries normMaxSeries = new LineSeries() { Color = OxyColors.Red };
            LineSeries valueSeries = new LineSeries() { Color = OxyColors.Gray };
            // maxValue starts at 0, so the upper bound never falls below 2. With values -5 and -2
            // the bounds are -7 and 2; with values 3 and 8 they are 1 and 10. With nothing
            // plotted, minValue stays double.MaxValue.
            double minValue = double.MaxValue;
            double maxValue = 0;

            // Each series gets a point only where its own field and the time are both set, so one
            // entry may appear in some series and not others.
            for (int pointCounter = 0; pointCounter < this.points.Count; pointCounter++)
            {
                if (this.points[pointCounter].NormalLow != null)
                {
                    if (this.points[pointCounter].ReceiveDateTime != null)
                    {

                        minValue = Math.Min(this.points[pointCounter].NormalLow.Value, minValue);
                        maxValue = Math.Max(this.points[pointCounter].NormalLow.Value, maxValue);
                        normMinSeries.Points.Add(
                             new DataPoint(DateTimeAxis.ToDouble(this.points[pointCounter].ReceiveDateTime.Value),
                             this.points[pointCounter].NormalLow.Value));
                    }
                }
                if (this.points[pointCounter].NormalHigh != null)
                {
                    if (this.points[pointCounter].ReceiveDateTime != null)
                    {
                        minValue = Math.Min(this.points[pointCounter].NormalHigh.Value, minValue);
                        maxValue = Math.Max(this.points[pointCounter].NormalHigh.Value, maxValue);
                        normMaxSeries.Points.Add(
                            new DataPoint(DateTimeAxis.ToDouble(this.points[pointCounter].ReceiveDateTime.Value),
                            this.points[pointCounter].NormalHigh.Value));
                    }
                }
                if (this.points[pointCounter].Value != null)
                {
                    if (this.points[pointCounter].ReceiveDateTime != null)
                    {
                        minValue = Math.Min(this.points[pointCounter].Value.Value, minValue);
                        maxValue = Math.Max(this.points[pointCounter].Value.Value, maxValue);
                        valueSeries.Points.Add(
                            new DataPoint(DateTimeAxis.ToDouble(this.points[pointCounter].ReceiveDateTime.Value),
                            this.points[pointCounter].Value.Value));
                    }
                }
            }
            // One day of padding on each side, since DateTimeAxis uses days as its unit; the
            // bounds come from the first and last points that have a time.
            var timedPoints = this.points.Where(p => p.ReceiveDateTime != null).ToList();
            if (timedPoints.Count > 0)
            {
                // The list must be in ascending ReceiveDateTime order for these bounds to enclose
                // every point.
                this.Axes[0].AbsoluteMaximum = DateTimeAxis.ToDouble(timedPoints[timedPoints.Count - 1].ReceiveDateTime.Value) + 1;
                this.Axes[0].AbsoluteMinimum = DateTimeAxis.ToDouble(timedPoints[0].ReceiveDateTime.Value) - 1;
            }
            // The padding is a fixed 2 units on the value scale, whatever the magnitude of the
            // values.
            this.Axes[1].AbsoluteMaximum = maxValue + 2;
            this.Axes[1].AbsoluteMinimum = minValue - 2;

            // Axes[0] and Axes[1] are the date and value axes, by the order they were added above.
            this.Axes[0].IsAxisVisible = ShowAxisLabels;
            this.Axes[1].IsAxisVisible = ShowAxisLabels;

            valueSeries.MarkerType = MarkerType.Circle;
            valueSeries.MarkerFill = OxyColors.Gray;
            valueSeries.MarkerResolution = 1;
            // The value series is added last, so it renders above the limit lines.
            this.Series.Add(normMinSeries);
            this.Series.Add(normMaxSeries);
            this.Series.Add(valueSeries);
        }
    }
}
