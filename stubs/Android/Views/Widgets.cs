// Stand-in of the Android platform: Android.Widget views (text, buttons, images, layouts, scrolling, flipper, search, popup).
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum LayoutRules { AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterVertical = 15 }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        string text = "";
        Java.Lang.ICharSequence formatted;
        /// <summary>Setting the text (also by the Device's typing) raises TextChanged.</summary>
        public string Text
        {
            get => formatted?.ToString() ?? text;
            set
            {
                var old = Text; text = value ?? ""; formatted = null;
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
            }
        }
        public Java.Lang.ICharSequence TextFormatted { get => formatted ?? new Java.Lang.String(text); set { Text = value?.ToString(); formatted = value; } }
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public string Hint { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public Color TextColor { get; private set; } = Color.Black;
        public Color HintTextColor { get; private set; } = Color.Gray;
        public ColorStateList TextColors => new ColorStateList(TextColor);
        public float TextSize { get; set; } = 42f;
        public GravityFlags Gravity { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public Typeface Typeface { get; set; } = Typeface.Default;
        public TypefaceStyle TypefaceStyle { get; private set; }
        public int MaxLines { get; private set; } = int.MaxValue;
        public int MaxEms { get; private set; } = int.MaxValue;

        public void SetText(int resId) { Text = Context.Resources.GetString(resId); }
        public void SetText(string text, BufferType type) { Text = text; }
        public void SetText(Java.Lang.ICharSequence text, BufferType type) { TextFormatted = text; }
        public void SetTextColor(Color color) { TextColor = color; }
        /// <summary>
        /// Only the default colour is kept, so the pressed, disabled and other states of the list
        /// are lost; Android keeps the whole list.
        /// </summary>
        public void SetTextColor(ColorStateList colors) { TextColor = colors.DefaultColor; }
        public void SetHintTextColor(Color color) { HintTextColor = color; }
        /// <summary>Kept in pixels like Android (Sp and Dip times the density).</summary>
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = unit == ComplexUnitType.Px ? size : size * (Context?.Resources.DisplayMetrics.ScaledDensity ?? 3f); }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = tf ?? Typeface; TypefaceStyle = style; }
        public void SetMaxLines(int maxLines) { MaxLines = maxLines; }
        public void SetMaxEms(int maxEms) { MaxEms = maxEms; }

        public override string DescribeState() => ("\"" + Text + "\"" + (Text.Length == 0 && Hint != null ? " hint \"" + Hint + "\"" : "") + " " + base.DescribeState()).Trim();

        // wrap-content size: characters about half the text size wide, lines 1.2 text sizes high
        float CharWidth => Math.Min(TextSize, 300f) * 0.55f;
        protected internal override int ContentWidth() => PaddingLeft + PaddingRight + (int)(Text.Split('\n').Max(l => l.Length) * CharWidth);
        protected internal override int ContentHeight()
        {
            int avail = Math.Max(1, (Parent?.ChildWidthLimit() ?? ScreenWidth) - PaddingLeft - PaddingRight);
            int lines = Text.Split('\n').Sum(l => Math.Max(1, (int)Math.Ceiling(l.Length * CharWidth / avail)));
            return PaddingTop + PaddingBottom + (int)(Math.Min(lines, MaxLines) * Math.Min(TextSize, 300f) * 1.2f);
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = FocusableInTouchMode = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = FocusableInTouchMode = true; }
        public override string DescribeState() => (InputType & InputTypes.TextVariationPassword) != 0 && (InputType & InputTypes.ClassText) != 0 && Text.Length > 0
            ? WithEnabled("\"" + new string('•', Text.Length) + "\"") : base.DescribeState();
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        bool isChecked;
        /// <summary>Setting a new value raises CheckedChange.</summary>
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        /// <summary>A tap toggles, as on a phone.</summary>
        protected override void OnClick() { Checked = !Checked; }
        public override string DescribeState() => ((Checked ? "[x] " : "[ ] ") + base.DescribeState()).Trim();

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public Bitmap ImageBitmap { get; private set; }
        public int ImageResource { get; private set; }
        public Color ColorFilter { get; private set; }
        public void SetImageBitmap(Bitmap bm) { ImageBitmap = bm; }
        public void SetImageResource(int resId) { ImageResource = resId; ImageBitmap = null; }
        public void SetColorFilter(Color color) { ColorFilter = color; }
        public override string DescribeState() => ((ImageResource != 0 ? "image " + Context.Resources.GetResourceEntryName(ImageResource) : ImageBitmap != null ? "bitmap " + ImageBitmap.Width + "x" + ImageBitmap.Height : "") + " " + base.DescribeState()).Trim();
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public virtual Orientation Orientation { get; set; }
        protected internal override bool StacksVertically => Orientation == Orientation.Vertical;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
        public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override Orientation Orientation { get => Orientation.Vertical; set { } }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override Orientation Orientation { get => Orientation.Horizontal; set { } }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        /// <summary>
        /// Returns true here, while Android's FrameLayout returns false.
        /// </summary>
        public virtual bool ShouldDelayChildPressedState() => true;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            /// <summary>
            /// The rules are only recorded; children are placed by the base ViewGroup layout, which
            /// never reads them, while Android positions children by these rules.
            /// </summary>
            public System.Collections.Generic.List<LayoutRules> Rules { get; } = new System.Collections.Generic.List<LayoutRules>();
            public void AddRule(LayoutRules verb) { Rules.Add(verb); }
        }
    }

    /// <summary>Scrolls its one child vertically; ScrollTo clamps to the content and calls OnScrollChanged.</summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public bool SmoothScrollingEnabled { get; set; } = true;
        protected internal override bool StacksVertically => true;
        protected internal override int ContentHeight() => Math.Min(base.ContentHeight(), ScreenHeight);
        public int MaxScrollY => Math.Max(0, (GetChildAt(0)?.Bottom ?? 0) - Height);

        public void ScrollTo(int x, int y)
        {
            int oldY = ScrollY, newY = Math.Max(0, Math.Min(y, MaxScrollY));
            if (newY == oldY) return;
            ScrollY = newY;
            OnScrollChanged(ScrollX, newY, ScrollX, oldY);
        }
        /// <summary>
        /// The position jumps at once here, while Android animates the scroll over time.
        /// </summary>
        public void SmoothScrollBy(int dx, int dy) { ScrollTo(ScrollX + dx, ScrollY + dy); }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected internal override int ContentWidth() => Math.Min(base.ContentWidth(), ScreenWidth);

        public void ScrollTo(int x, int y)
        {
            int oldX = ScrollX, newX = Math.Max(0, Math.Min(x, Math.Max(0, (GetChildAt(0)?.Width ?? 0) - Width)));
            if (newX == oldX) return;
            ScrollX = newX;
            OnScrollChanged(newX, ScrollY, oldX, ScrollY);
        }
    }

    /// <summary>Shows one child at a time: DisplayedChild, ShowNext, ShowPrevious (wrapping), the others are gone.</summary>
    public class ViewFlipper : FrameLayout
    {
        public ViewFlipper(Context context) : base(context) { }
        public ViewFlipper(Context context, IAttributeSet attrs) : base(context, attrs) { }

        int displayed;
        public Animation InAnimation { get; private set; }
        public Animation OutAnimation { get; private set; }
        public int DisplayedChild
        {
            get => displayed;
            set
            {
                // The index wraps by modulo here, so 5 with three children shows child 2;
                // Android's ViewFlipper sets any index past the end to 0 and any negative index to
                // the last child.
                displayed = ChildCount == 0 ? 0 : (value % ChildCount + ChildCount) % ChildCount;
                for (int i = 0; i < ChildCount; i++) GetChildAt(i).Visibility = i == displayed ? ViewStates.Visible : ViewStates.Gone;
            }
        }
        public override void AddView(View child, int index) { base.AddView(child, index); DisplayedChild = displayed; }
        public void ShowNext() { DisplayedChild = displayed + 1; }
        public void ShowPrevious() { DisplayedChild = displayed - 1; }
        public void SetInAnimation(Context context, int resourceId) { InAnimation = AnimationUtils.LoadAnimation(context, resourceId); }
        public void SetOutAnimation(Context context, int resourceId) { OutAnimation = AnimationUtils.LoadAnimation(context, resourceId); }
        public override string DescribeState() => WithEnabled("showing " + (displayed + 1) + " of " + ChildCount);
    }

    /// <summary>A search field made of the platform's inner views (search_plate, search_src_text, search_close_btn, search_button).</summary>
    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : this(context, null) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var res = context.Resources;
            var plate = new LinearLayout(context) { Id = res.GetIdentifier("android:id/search_plate", null, null) };
            query = new EditText(context) { Id = res.GetIdentifier("android:id/search_src_text", null, null) };
            var close = new ImageView(context) { Id = res.GetIdentifier("android:id/search_close_btn", null, null) };
            var search = new ImageView(context) { Id = res.GetIdentifier("android:id/search_button", null, null) };
            close.Click += (s, e) => { if (Query.Length > 0) query.Text = ""; else PerformClose(); };
            search.Click += (s, e) => SearchClick?.Invoke(this, EventArgs.Empty);
            plate.AddView(query); plate.AddView(close);
            AddView(search); AddView(plate);
        }

        readonly EditText query;
        public string Query => query.Text;
        public bool SubmitButtonEnabled { get; set; }
        public bool Iconified { get; private set; } = true;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;
        public event EventHandler SearchClick;

        /// <summary>Sets the query text; with submit and a non-blank query raises QueryTextSubmit (the Device's "submit").</summary>
        public void SetQuery(string text, bool submit)
        {
            query.Text = text;
            Iconified = false;
            if (submit && !string.IsNullOrWhiteSpace(text)) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, text));
        }
        /// <summary>The close button on an empty query: raises Close.</summary>
        public bool PerformClose()
        {
            var e = new CloseEventArgs(false);
            Close?.Invoke(this, e);
            if (!e.Handled) Iconified = true;
            return e.Handled;
        }
        public void SetQueryHint(string hint) { query.Hint = hint; }
        public void OnActionViewCollapsed() { query.Text = ""; Iconified = true; }
        public override string DescribeState() => WithEnabled("query \"" + Query + "\"");

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
        public class CloseEventArgs : EventArgs
        {
            public CloseEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    /// <summary>A popup holding a content view; Shown is the one on screen (the Device prints it).</summary>
    public class PopupWindow : Java.Lang.Object
    {
        public PopupWindow(Context context) { }
        /// <summary>
        /// There is one static slot, so showing a popup replaces the previous one and that popup's
        /// IsShowing turns false without Dismiss; Android keeps each popup on screen until it is
        /// dismissed.
        /// </summary>
        public static PopupWindow Shown { get; private set; }
        public Drawable Background { get; set; } = new ColorDrawable(Color.White);
        public View ContentView { get; set; }
        public View Anchor { get; private set; }
        public bool IsShowing => Shown == this;
        /// <summary>
        /// The offsets are ignored here, while Android shifts the popup by xoff and yoff from the
        /// anchor's lower left corner.
        /// </summary>
        public void ShowAsDropDown(View anchor, int xoff, int yoff) { Anchor = anchor; Shown = this; }
        public void Dismiss() { if (Shown == this) Shown = null; }
    }
}

namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(Android.Graphics.Color color) { DefaultColor = color; }
        public Android.Graphics.Color DefaultColor { get; }
    }
}
