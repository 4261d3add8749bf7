/*
 * A TextView that paints a solid colored strip along one edge, on top of its text. The edge widths
 * and color are fixed at construction. OnDraw draws the text first and then fills only the first
 * edge with a positive width, checked in the order left, top, right, bottom, so the strip covers
 * any text beneath it.
 */
namespace Telvenor.Core.Android.Views
{
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Widget;

    public class BorderTextView : TextView
    {
        Context context { get; }
        int left { get; set; }
        int top { get; set; }
        int right { get; set; }
        int bottom { get; set; }
        Paint paint { get; } = new Paint();

        /// <summary>
        /// A one-pixel line along the bottom, the row separator of a table cell.
        /// </summary>
        public BorderTextView(Context context, Color borderColor) : this(context, borderColor, 0, 0, 0, 1)
        {
        }

        /// <summary>
        /// A zero or negative width leaves that edge blank.
        /// </summary>
        public BorderTextView(Context context, Color borderColor, int left, int top, int right, int bottom) : base(context)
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
                // Example: with Width 100 and right 2, columns 98 to 100 are filled over the full
                // height.
                canvas.DrawRect(this.Width - right, 0, this.Width, this.Height, paint);
            }
            else if (bottom > 0)
            {
                canvas.DrawRect(0, this.Height - bottom, this.Width, this.Height, paint);
            }
        }
    }
}
