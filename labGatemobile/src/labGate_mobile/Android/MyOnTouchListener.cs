/*
 * Touch listener that consumes every touch event by always reporting it handled.
 */
using Android.Graphics;
using Android.Views;

namespace labGate_mobile.Android {
    public class MyOnTouchListener : Java.Lang.Object, View.IOnTouchListener {
        public bool OnTouch(View v, MotionEvent e) {
            return true;
        }
    }
}
