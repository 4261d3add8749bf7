// Stand-in of the Android platform: Android.Views.View and ViewGroup (state, events, plausible sizes; no rendering).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int)0x80000000) }
    [Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613 }
    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        /// <summary>Screen size of the stand-in phone in pixels.</summary>
        public const int ScreenWidth = 1080, ScreenHeight = 1920;

        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set and the style are ignored here, while Android reads the id, padding,
        /// background and other attributes from them.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }

        public Context Context { get; }
        public Android.Content.Res.Resources Resources => Context.Resources;
        public virtual int Id { get; set; } = NoId;
        public virtual Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public Drawable Background { get; set; } = new Drawable();
        public int BackgroundResource { get; private set; }
        public Color BackgroundColor { get; private set; }
        public Animation Animation { get; private set; }
        public int MinimumHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public virtual int ScrollX { get; protected set; }
        public virtual int ScrollY { get; protected set; }
        /// <summary>
        /// Always null here, while on Android a view attached to a window returns that window's
        /// token.
        /// </summary>
        public Android.OS.IBinder WindowToken => null;
        /// <summary>
        /// Each view here has its own observer, raised by that view's own Layout call, while on
        /// Android all views attached to one window share a single ViewTreeObserver.
        /// </summary>
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        public event EventHandler Click;
        public bool HasOnClickListeners => Click != null;
        public event EventHandler<ScrollChangeEventArgs> ScrollChange;
        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, l, t, oldl, oldt)); }
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        IOnTouchListener touchListener;

        /// <summary>The Device taps the view: raises Click as a user tap would (nothing when disabled).</summary>
        public virtual bool PerformClick()
        {
            // Android's PerformClick calls the click listener even on a disabled view and returns
            // true only when a listener ran; here a disabled view does nothing and an enabled one
            // always returns true.
            if (!Enabled) return false;
            OnClick();
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }
        protected virtual void OnClick() { }

        public virtual bool PerformLongClick()
        {
            if (!Enabled || LongClick == null) return false;
            var e = new LongClickEventArgs(true);
            LongClick(this, e);
            return e.Handled;
        }

        public void SetOnTouchListener(IOnTouchListener l) { touchListener = l; }
        /// <summary>The Device feeds a touch (swipe) to the view: Touch handlers win over a set listener, as in Xamarin.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null) { var a = new TouchEventArgs(true, e); Touch(this, a); return a.Handled; }
            return touchListener != null && touchListener.OnTouch(this, e);
        }

        /// <summary>One line of the view's state for the Device's screen print.</summary>
        public virtual string DescribeState() => WithEnabled("");
        /// <summary>state, followed by "(disabled)" when the view is disabled.</summary>
        protected string WithEnabled(string state) => (state + " " + (Enabled ? "" : "(disabled)")).Trim();

        public virtual View FindViewById(int id) => id != NoId && Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void SetBackgroundResource(int resId) { BackgroundResource = resId; }
        public virtual void SetBackgroundColor(Color color) { BackgroundColor = color; }
        public void SetMinimumHeight(int h) { MinimumHeight = h; }
        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void StartAnimation(Animation a) { Animation = a; a?.Run(); }
        public virtual bool RequestFocus() => Focusable || FocusableInTouchMode;
        public virtual void ClearFocus() { }
        /// <summary>
        /// The body is empty, while Android schedules a redraw of the view.
        /// </summary>
        public void Invalidate() { }
        /// <summary>
        /// Always false here, while Android compares the scroll position with the scroll range of
        /// the content.
        /// </summary>
        public bool CanScrollVertically(int direction) => false;
        public void GetWindowVisibleDisplayFrame(Rect r) { r.Set(0, 0, ScreenWidth, ScreenHeight); }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator();

        // threading: all through the stand-in phone's UI thread
        public bool Post(Action action) { StandIn.Phone.Post(action); return true; }
        // each post has its own token, so a post made again after RemoveCallbacks waits its own delay
        List<(Action action, object token)> delayed;
        public bool PostDelayed(Action action, long delayMillis)
        {
            var post = (action, new object());
            lock (this) (delayed ??= new List<(Action, object)>()).Add(post);
            StandIn.Phone.PostDelayed(() => { bool run; lock (this) run = delayed.Remove(post); if (run) action(); }, delayMillis);
            return true;
        }
        public bool RemoveCallbacks(Action action) { lock (this) return delayed != null && delayed.RemoveAll(d => d.action == action) > 0; }

        // drawing: nothing is drawn, the calls only run
        protected virtual void OnDraw(Canvas canvas) { }
        public virtual void Draw(Canvas canvas) { OnDraw(canvas); }

        // measure and layout: plausible sizes, no pixels
        int measuredWidth, measuredHeight, left, top, right, bottom;
        bool placed, laidOut;
        public int MeasuredHeight => measuredHeight;
        protected void SetMeasuredDimension(int w, int h) { measuredWidth = w; measuredHeight = h; }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { OnMeasure(widthMeasureSpec, heightMeasureSpec); }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(Resolve(LayoutParameters?.Width ?? -2, widthMeasureSpec, ContentWidth(), ScreenWidth),
                Resolve(LayoutParameters?.Height ?? -2, heightMeasureSpec, Math.Max(MinimumHeight, ContentHeight()), ScreenHeight));
        }
        static int Resolve(int lp, int spec, int content, int screen)
        {
            int size = MeasureSpec.GetSize(spec); var mode = MeasureSpec.GetMode(spec);
            if (lp >= 0) return lp;
            if (mode == MeasureSpecMode.Exactly) return size;
            int want = lp == ViewGroup.LayoutParams.MatchParent ? (size > 0 ? size : screen) : content;
            return mode == MeasureSpecMode.AtMost ? Math.Min(want, size) : want;
        }
        /// <summary>Wrap-content size of the view's own content.</summary>
        protected internal virtual int ContentWidth() => PaddingLeft + PaddingRight + 48;
        protected internal virtual int ContentHeight() => PaddingTop + PaddingBottom + 48;
        void MeasureNow() => Measure(MeasureSpec.MakeMeasureSpec(Parent?.ChildWidthLimit() ?? ScreenWidth, MeasureSpecMode.AtMost), 0);
        /// <summary>Sizes follow the content at every read (measured), unless Left/Top/Right/Bottom were set directly.</summary>
        public int Width { get { if (placed) return right - left; MeasureNow(); return measuredWidth; } }
        public int Height { get { if (placed) return bottom - top; MeasureNow(); return measuredHeight; } }
        public int Left { get => placed || laidOut ? left : 0; set { Place(); left = value; } }
        public int Top { get => placed ? top : Parent?.OffsetOf(this) ?? (laidOut ? top : 0); set { Place(); top = value; } }
        public int Right { get => placed ? right : Left + Width; set { Place(); right = value; } }
        public int Bottom { get => placed ? bottom : Top + Height; set { Place(); bottom = value; } }
        void Place() { if (!placed) { placed = true; left = top = right = bottom = 0; } }

        /// <summary>A layout pass (the Device runs one on the content view before printing): OnLayout down the tree, then GlobalLayout.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            bool changed = !laidOut || l != left || t != top || r != right || b != bottom;
            laidOut = true;
            if (!placed) { left = l; top = t; right = r; bottom = b; }
            OnLayout(changed, l, t, r, b);
            ViewTreeObserver.RaiseGlobalLayout(this);
        }
        protected virtual void OnLayout(bool changed, int l, int t, int r, int b) { }

        public sealed class MeasureSpec
        {
            const int Mask = unchecked((int)0xC0000000);
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~Mask) | ((int)mode & Mask);
            public static int GetSize(int spec) => spec & ~Mask;
            public static MeasureSpecMode GetMode(int spec) => (MeasureSpecMode)(spec & Mask);
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }
        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY) { V = v; ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY; }
            public View V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }
        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        readonly List<View> children = new List<View>();
        public IReadOnlyList<View> Children => children;
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);

        public virtual void AddView(View child) { AddView(child, -1); }
        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            // An index past the end is appended here, while Android throws
            // IndexOutOfBoundsException for it.
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }
        public virtual void AddView(View child, ViewGroup.LayoutParams lp) { child.LayoutParameters = lp; AddView(child); }
        public virtual void AddView(View child, int width, int height) { AddView(child, new LayoutParams(width, height)); }
        public virtual void RemoveView(View child) { if (children.Remove(child)) child.Parent = null; }
        public virtual void RemoveViews(int start, int count) { foreach (var c in children.GetRange(start, count)) RemoveView(c); }
        public virtual void RemoveAllViews() { foreach (var c in children.ToList()) RemoveView(c); }

        public override View FindViewById(int id)
        {
            var v = base.FindViewById(id);
            for (int i = 0; v == null && i < children.Count; i++) v = children[i].FindViewById(id);
            return v;
        }
        public override string DescribeState() => (base.DescribeState() + " " + ChildCount + " children").Trim();

        /// <summary>True when children stack top to bottom (vertical LinearLayout, TableLayout, ScrollView...).</summary>
        protected internal virtual bool StacksVertically => false;
        IEnumerable<View> Shown => children.Where(c => c.Visibility != ViewStates.Gone);
        protected internal override int ContentWidth() => PaddingLeft + PaddingRight + (StacksVertically || !Shown.Any() ? Shown.Select(c => c.Width).DefaultIfEmpty(0).Max() : Shown.Sum(c => c.Width));
        protected internal override int ContentHeight() => PaddingTop + PaddingBottom + (StacksVertically ? Shown.Sum(c => c.Height) : Shown.Select(c => c.Height).DefaultIfEmpty(0).Max());
        internal int ChildWidthLimit() => LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : ScreenWidth;
        internal int OffsetOf(View child)
        {
            if (!StacksVertically) return (child.LayoutParameters as MarginLayoutParams)?.TopMargin ?? 0;
            int y = PaddingTop;
            foreach (var c in Shown) { if (c == child) break; y += c.Height; }
            return y;
        }
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int y = PaddingTop;
            foreach (var c in Shown)
            {
                var m = c.LayoutParameters as MarginLayoutParams;
                int cx = PaddingLeft + (m?.LeftMargin ?? 0), cy = StacksVertically ? y : PaddingTop + (m?.TopMargin ?? 0);
                int w = c.Width, h = c.Height;
                c.Layout(cx, cy, cx + w, cy + h);
                y += h;
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        internal void RaiseGlobalLayout(View v) { GlobalLayout?.Invoke(v, EventArgs.Empty); }
    }

    public class ViewPropertyAnimator : Java.Lang.Object { }
}
