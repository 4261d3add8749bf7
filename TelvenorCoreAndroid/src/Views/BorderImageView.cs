/*
 * An ImageView that paints a solid colored strip along one of its edges, over the image. The
 * constructor stores four edge widths and the paint color. OnDraw first lets ImageView draw, then
 * fills one rectangle for the first edge whose width is above zero, checking them in the order
 * left, top, right, bottom.
 */
namespace Telvenor.Core.Android.Views
{
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Widget;

    public class BorderImageView : ImageView
    {
        int left { get; set; }
        int top { get; set; }
        int right { get; set; }
        int bottom { get; set; }
        Context context { get; }
        Paint paint { get; } = new Paint();

        /// <summary>
        /// A one-pixel line along the bottom, the row separator of a table cell.
        /// </summary>
        public BorderImageView(Context context, Color borderColor) : this(context, borderColor, 0, 0, 0, 1)
        {
        }

        /// <summary>
        /// Widths are in the view's pixels, and a zero or negative width means no strip on that
        /// edge.
        /// </summary>
        public BorderImageView(Context context, Color borderColor, int left, int top, int right, int bottom) : base(context)
        {
            this.context = context;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;

            paint.Color = borderColor;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (left > 0)
            {
                canvas.DrawRect(0, 0, left, this.Height, paint);
            }
            else if (top > 0)
            {
                canvas.DrawRect(0, 0, this.Width, top, paint);
            }
            else if (right > 0)
            {
                canvas.DrawRect(this.Width - right, 0, this.Width, this.Height, paint);
            }
            else if (bottom > 0)
            {
                // Example: with Height 48 and bottom 1, rows 47 to 48 are filled across the full
                // width.
                canvas.DrawRect(0, this.Height - bottom, this.Width, this.Height, paint);
            }
        }
    }
}
