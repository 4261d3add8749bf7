/*
 * A plain View whose only content is a colored strip along one edge, usable as a divider. OnDraw
 * fills a rectangle for the first of left, top, right or bottom that has a positive width, and
 * ignores the other widths once one matches.
 */
namespace Telvenor.Core.Android.Views
{
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Views;

    public class BorderView : View
    {
        int left { get; set; }
        int top { get; set; }
        int right { get; set; }
        int bottom { get; set; }
        Context context { get; }
        Paint paint { get; } = new Paint();

        /// <summary>
        /// Unlike BorderImageView and BorderTextView, this class has no shortcut constructor, so
        /// all four widths must be passed.
        /// </summary>
        public BorderView(Context context, Color borderColor, int left, int top, int right, int bottom) : base(context)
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
                // Example: with left 3, columns 0 to 3 are filled over the full height.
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
                canvas.DrawRect(0, this.Height - bottom, this.Width, this.Height, paint);
            }

            base.OnDraw(canvas);
        }
    }
}
