using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace se.obtavo.ui
{
    /// <summary>
    /// InteractiveScrollView is a subclass of ScrollView that will emit an interface callback
    /// when the scrollview has reach its lower bottom edge.
    /// </summary>
    public class InteractiveScrollView : ScrollView
    {
        private OnBottomReachedListener mListener;

        public InteractiveScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public InteractiveScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public InteractiveScrollView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Fires when the last child's bottom lines up exactly with the visible bottom edge. It can
        /// fire again on every scroll event that lands there, and it throws if there are no
        /// children.
        /// </summary>
        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            if (GetChildAt(ChildCount - 1).Bottom - (Height + ScrollY) == 0)
            { 
                if (mListener != null)
                {
                    mListener.onBottomReached();
                }

            }
            base.OnScrollChanged(l, t, oldl, oldt);
        }

        public OnBottomReachedListener getOnBottomReachedListener()
        {
            return mListener;
        }

        public void setOnBottomReachedListener(OnBottomReachedListener onBottomReachedListener)
        {
            mListener = onBottomReachedListener;
        }

        /**
         * Event listener interface for when scrollview has reach its lower bound.
         */
        public interface OnBottomReachedListener
        {

            void onBottomReached();

        }

    }
}
