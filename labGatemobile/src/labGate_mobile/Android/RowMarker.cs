/*
 * Custom view that draws one segment of a vertical timeline in the marker colour: either a
 * full-height bar, or a half bar with a dot for the first and last rows. The constructor measures
 * the given parent row against the screen width and takes its measured height as its own minimum
 * height, so the bar spans the row.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
    public class RowMarker : View
    {
        /// <summary>
        /// All geometry is in pixels: the bar is centred at x = LineWidth * 5 = 30 and runs from 27
        /// to 33, 6 wide.
        /// </summary>
        const int LineWidth = 6;
        const int EllipseRadius = 10;
        const int DefaultLeftPadding = 20;

        private RowMarkerType rowMarkerType { get; set; }
        private Paint paint { get; set; }
        private Color rowMarkerColor { get; set; }
        private int parentHeight { get; set; }
        private ILogger Logger = LoggingFactory.GetLogger(typeof(RowMarker));

        /// <summary>
        /// Default draws the bar over the full height. Start draws from the middle down and End
        /// from the top to the middle, each with a dot of radius 10 at the middle, so stacked rows
        /// join into one line.
        /// </summary>
        public enum RowMarkerType
        {
            Default,
            Start,
            End
        }

        public RowMarker(Context context, View parentView, RowMarkerType rowMarkerType, Color rowMarkerColor) : base(context)
        {
            this.rowMarkerType = rowMarkerType;
            this.rowMarkerColor = rowMarkerColor;
            paint = new Paint()
            {
                Color = this.rowMarkerColor,
                AntiAlias = true
            };
            paint.SetStyle(Paint.Style.Fill);
            IWindowManager windowManager = Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            Display display = windowManager.DefaultDisplay;
            Point size = new Point();
            display.GetSize(size);
            int width = size.X;
            int height = size.Y;

            // AtMost lets the parent wrap narrower than the screen; a height spec of 0 is the
            // unspecified mode, so MeasuredHeight is the parent's natural height for that width.
            int widthSpec = MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.AtMost);
            int heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            parentView.Measure(widthSpec, 0);
            SetMinimumHeight(parentView.MeasuredHeight);

            Logger.Debug("Measured Parent Height " + parentView.MeasuredHeight);
            Logger.Debug("Width Spec " + widthSpec);
            Logger.Debug("Height Spec " + heightSpec);
        }

        public override void Draw(Canvas canvas)
        {
            base.OnDraw(canvas);
            switch (rowMarkerType)
            {
                case RowMarkerType.Default:
                    canvas.DrawRect(new Rect(LineWidth * 5 - LineWidth / 2, 0, LineWidth * 5 + LineWidth / 2, Height), paint);
                    Logger.Debug("Top " + Top);
                    Logger.Debug("Bottom " + Bottom);
                    break;

                case RowMarkerType.Start:
                    canvas.DrawRect(new Rect(LineWidth * 5 - LineWidth / 2, Height / 2, LineWidth * 5 + LineWidth / 2, Height), paint);
                    canvas.DrawCircle(LineWidth * 5, Height / 2, EllipseRadius, paint);
                    break;

                case RowMarkerType.End:
                    canvas.DrawRect(new Rect(LineWidth * 5 - LineWidth / 2, 0, LineWidth * 5 + LineWidth / 2, Height / 2), paint);
                    canvas.DrawCircle(LineWidth * 5, Height / 2, EllipseRadius, paint);
                    break;

                // Reached only for a value cast to RowMarkerType outside the three named members.
                default:
                    throw new System.ArgumentException("[RowMarker.cs - Draw()] RowMarkerType has unknown value: " + rowMarkerType);

            }

        }


    }
}
