/*
 * Draws into a bitmap a horizontal bar with a middle band and, on each side, an orange band and a
 * red band separated by thin white lines, then marks one position on it with a thin black line.
 * Callers set the size, layout and color properties before calling generateRangeGraph, which
 * builds a new bitmap on each call. With a blank pathoFlag the marker is placed proportionally
 * between MinValue and MaxValue inside the middle band. The flags "+", "++", "-" and "--" instead
 * put it at a fixed point inside one of the side bands.
 */
using Android.Graphics;

namespace labGate_mobile.Android
{
    public sealed class RangeGraph
    {
        public double MinValue { get; set; }
        public double MaxValue { get; set; } = 100;
        public double Value { get; set; } = 50;

        /// <summary>
        /// The defaults give a 140×35 bitmap with the middle band at x 40..100; the outer bands end
        /// at x 135 on the right and start at x 5 on the left.
        /// </summary>
        public int BitmapWidth { get; set; } = 140;
        public int BitmapHeight { get; set; } = 35;

        public int GraphStart { get; set; } = 40;
        public int GraphWidth { get; set; } = 60;

        public Bitmap.Config BitmapConfig { get; set; } = Bitmap.Config.Argb8888;

        public global::Android.Graphics.Color BackgroundColor { get; set; }
        public global::Android.Graphics.Color BackgroundColorOrange { get; set; }
        public global::Android.Graphics.Color BackgroundColorRed { get; set; }
        /// <summary>
        /// Only the exact strings "+", "++", "-" and "--" select a side marker; any other non-blank
        /// value draws no marker, and null or whitespace selects the proportional marker.
        /// </summary>
        public string pathoFlag { get; set; } = "";

        public RangeGraph()
        {
        }

        public global::Android.Graphics.Bitmap generateRangeGraph()
        {
            Bitmap bitmap = global::Android.Graphics.Bitmap.CreateBitmap(BitmapWidth, BitmapHeight, BitmapConfig);
            // Canvas can draw only into a mutable bitmap, so the copy is requested with isMutable
            // set to true.
            bitmap = bitmap.Copy(bitmap.GetConfig(), isMutable: true);

            using (var canvas = new global::Android.Graphics.Canvas(bitmap))
            {

                using (Paint paletteNormal = new Paint())
                using (Paint paletteHighOrange = new Paint())
                using (Paint paletteHighRed = new Paint())
                using (Paint paletteLowOrange = new Paint())
                using (Paint paletteLowRed = new Paint())
                using (Paint paletteBorder = new Paint())
                {
                    paletteLowRed.Color = BackgroundColorRed;
                    paletteLowRed.SetStyle(Paint.Style.Fill);
                    // A stroke width of 25 turns each horizontal DrawLine into a bar 25 pixels
                    // tall, centred on BitmapHeight / 2, which is 17 for the default height
                    // because of integer division.
                    paletteLowRed.StrokeWidth = 25;

                    paletteLowOrange.Color = BackgroundColorOrange;
                    paletteLowOrange.SetStyle(Paint.Style.Fill);
                    paletteLowOrange.StrokeWidth = 25;

                    paletteNormal.Color = BackgroundColor;
                    paletteNormal.SetStyle(Paint.Style.Fill);
                    paletteNormal.StrokeWidth = 25;

                    paletteHighOrange.Color = BackgroundColorOrange;
                    paletteHighOrange.SetStyle(Paint.Style.Fill);
                    paletteHighOrange.StrokeWidth = 25;

                    paletteHighRed.Color = BackgroundColorRed;
                    paletteHighRed.SetStyle(Paint.Style.Fill);
                    paletteHighRed.StrokeWidth = 25;

                    paletteBorder.Color = global::Android.Graphics.Color.White;
                    paletteBorder.SetStyle(Paint.Style.Fill);
                    paletteBorder.StrokeWidth = 25;

                    int graphEndX = GraphStart + GraphWidth;
                    int graphStartX = GraphStart;

                    // With the defaults the right side is red from 116 to 135, white 115–116,
                    // orange 101–115 and white 100–101; the default butt stroke cap ends each bar
                    // exactly at its x values.
                    canvas.DrawLine(graphEndX + 16, BitmapHeight / 2, graphEndX + 35, BitmapHeight / 2, paletteLowRed);
                    canvas.DrawLine(graphEndX + 15, BitmapHeight / 2, graphEndX + 16, BitmapHeight / 2, paletteBorder);
                    canvas.DrawLine(graphEndX + 1, BitmapHeight / 2, graphEndX + 15, BitmapHeight / 2, paletteLowOrange);
                    canvas.DrawLine(graphEndX, BitmapHeight / 2, graphEndX + 1, BitmapHeight / 2, paletteBorder);

                    // The middle band spans exactly GraphStart to graphEndX, 40 to 100 with the
                    // defaults.
                    canvas.DrawLine(GraphStart, BitmapHeight / 2, GraphStart + GraphWidth, BitmapHeight / 2, paletteNormal);

                    // The left side mirrors the right: white 39–40, orange 24–39, a white 24–25
                    // line drawn over the orange's left edge, then red 5–24.
                    canvas.DrawLine(graphStartX - 1, BitmapHeight / 2, GraphStart, BitmapHeight / 2, paletteBorder);
                    canvas.DrawLine(graphStartX - 16, BitmapHeight / 2, GraphStart - 1, BitmapHeight / 2, paletteHighOrange);
                    canvas.DrawLine(graphStartX - 16, BitmapHeight / 2, GraphStart - 15, BitmapHeight / 2, paletteBorder);
                    canvas.DrawLine(graphStartX - 35, BitmapHeight / 2, graphStartX - 16, BitmapHeight / 2, paletteHighRed);

                    var totalRange = MaxValue - MinValue;
                    var valueInRange = Value - MinValue;

                    // Fraction of the range: Value 50 with MinValue 0 and MaxValue 100 gives 0.5;
                    // values outside the range give fractions below 0 or above 1, which put the
                    // marker outside the middle band or off the bitmap, and equal Min and Max give
                    // an infinite or NaN result, since double division does not throw.
                    var posX = valueInRange / totalRange;

                    // Although named startY, this is an x coordinate: 40 + 60 × 0.5 = 70 with the
                    // defaults.
                    var startY = GraphStart + GraphWidth * posX;

                    if (string.IsNullOrWhiteSpace(pathoFlag))
                    {
                        // The band paints are reused for the marker only after every band is
                        // drawn, so changing their width and color here does not alter the bands.
                        paletteNormal.StrokeWidth = 3;
                        paletteNormal.Color = global::Android.Graphics.Color.Black;
                        canvas.DrawLine((float)startY, 0, (float)startY, BitmapHeight, paletteNormal);
                    }
                    else
                    {
                        if (pathoFlag == "++")
                        {
                            // "++" puts the marker at 100 + 35 − 10 = 125 with the defaults.
                            // "+" uses integer 15/2, giving 100 + 15 − 7 = 108.
                            float startX2 = (graphEndX + 35) - (20f / 2);
                            paletteLowRed.StrokeWidth = 3;
                            paletteLowRed.Color = global::Android.Graphics.Color.Black;
                            // Each side marker runs from startX2 at the top to startX2 + 1 at the
                            // bottom, drawn with a 3-pixel stroke.
                            canvas.DrawLine(startX2, 0, startX2 + 1, BitmapHeight, paletteLowRed);
                        }
                        else
                        {
                            if (pathoFlag == "+")
                            {
                                float startX2 = ((graphEndX + 15) - (15 / 2));
                                paletteLowOrange.StrokeWidth = 3;
                                paletteLowOrange.Color = global::Android.Graphics.Color.Black;
                                canvas.DrawLine(startX2, 0, startX2 + 1, BitmapHeight, paletteLowOrange);
                            }
                            else
                            {
                                // Mirror of "+" on the left: (40 − 15) + 7 = 32 with the defaults,
                                // inside the left orange band; "--" below gives (40 − 35) + 10 =
                                // 15, inside the left red band.
                                if (pathoFlag == "-")
                                {
                                    float startX2 = ((graphStartX - 15) + (15 / 2));
                                    paletteHighOrange.StrokeWidth = 3;
                                    paletteHighOrange.Color = global::Android.Graphics.Color.Black;
                                    canvas.DrawLine(startX2, 0, startX2 + 1, BitmapHeight, paletteHighOrange);
                                }
                                else
                                {
                                    if (pathoFlag == "--")
                                    {
                                        float startX2 = ((graphStartX - 35) + (20f / 2));
                                        paletteHighRed.StrokeWidth = 3;
                                        paletteHighRed.Color = global::Android.Graphics.Color.Black;
                                        canvas.DrawLine(startX2, 0, startX2 + 1, BitmapHeight, paletteHighRed);
                                    }
                                }
                            }
                        }
                    }

                }

            }

            return bitmap;
        }
    }
}
