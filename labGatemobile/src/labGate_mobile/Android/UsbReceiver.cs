/*
 * Broadcast receiver that turns two USB intents into calls on the Callbacks object passed to its
 * constructor. A device-detached broadcast calls OnDeviceDetached, and a broadcast with the
 * ACTION_USB_PERMISSION action calls OnPermissionReceived with the granted flag. Broadcasts whose
 * intent carries no device extra are ignored.
 */
using Android.Content;
using Android.Hardware.Usb;

namespace labGate_mobile.Android
{
    public class UsbReceiver : BroadcastReceiver
	{
        public interface Callbacks
		{
			void OnDeviceDetached (UsbDevice device );
			void OnPermissionReceived(UsbDevice device , bool granted );
		}
		
		private readonly Callbacks mCallbacks ;
		
		public UsbReceiver ( Callbacks callbacks )
		{
			this.mCallbacks = callbacks;
		}
		
		public static readonly string ACTION_USB_PERMISSION = "com.appidkey.android.USB_PERMISSION";
			
		public override void OnReceive(Context context , Intent intent )
		{
			var action = intent.Action;
			if (action.Equals (UsbManager.ActionUsbDeviceDetached ) )
			{
				var dev = (UsbDevice) intent.GetParcelableExtra (UsbManager.ExtraDevice ) ;
				if (dev != null )
				{
					mCallbacks.OnDeviceDetached( dev ) ;
				}
			}
			else if ( ACTION_USB_PERMISSION.Equals (action ) )
			{
				// Locking on the receiver instance serializes this handling with any other code
				// that locks on the same receiver.
				lock (this )
				{
					var dev = (UsbDevice ) intent.GetParcelableExtra (UsbManager.ExtraDevice );
					if (dev!= null )
					{
						// A missing granted extra is read as false, so the callback then reports
						// permission as denied.
						var granted = intent.GetBooleanExtra (UsbManager.ExtraPermissionGranted, false );
						mCallbacks.OnPermissionReceived(dev , granted ) ;
					}
				}
			}
		}
	}
}
