// Stand-in of the Android platform: Android.Hardware fingerprint sensor and USB host, answered by StandIn.Phone (finger ok|bad, usb attach|detach).
using System.Collections.Generic;
using Android.App;
using Android.OS;
using StandIn;

namespace Android.Hardware.Fingerprints
{
    public enum FingerprintState { ErrorHwUnavailable = 1, ErrorUnableToProcess = 2, ErrorTimeout = 3, ErrorNoSpace = 4, ErrorCanceled = 5, ErrorLockout = 7 }

    public enum FingerprintAuthenticationFlags { None = 0 }

    /// <summary>A sensor with enrolled fingers; Phone.Finger answers a running Authenticate.</summary>
    public sealed class FingerprintManager : Java.Lang.Object
    {
        internal FingerprintManager() { }

        /// <summary>
        /// This is always true in this stub, whatever the device; Android reports whether a
        /// fingerprint sensor is present and whether any finger is enrolled.
        /// </summary>
        public bool IsHardwareDetected => true;
        public bool HasEnrolledFingerprints => true;

        /// <summary>
        /// The flags and handler are ignored here; Android delivers the callbacks on the given
        /// handler's looper.
        /// </summary>
        public void Authenticate(CryptoObject crypto, CancellationSignal cancel, FingerprintAuthenticationFlags flags, AuthenticationCallback callback, Handler handler)
        {
            if (cancel != null)
            {
                if (cancel.IsCanceled) return;
                cancel.Canceled += () => { if (Phone.Fingerprint?.callback == callback) Phone.Fingerprint = null; };
            }
            Phone.Fingerprint = (crypto, callback);
        }

        public sealed class CryptoObject : Java.Lang.Object
        {
            public CryptoObject(Javax.Crypto.Cipher cipher) { Cipher = cipher; }
            public Javax.Crypto.Cipher Cipher { get; }
        }

        public class AuthenticationResult : Java.Lang.Object
        {
            internal AuthenticationResult(CryptoObject crypto) { CryptoObject = crypto; }
            public CryptoObject CryptoObject { get; }
        }

        public abstract class AuthenticationCallback : Java.Lang.Object
        {
            public virtual void OnAuthenticationError(FingerprintState errorCode, Java.Lang.ICharSequence errString) { }
            public virtual void OnAuthenticationHelp(FingerprintState helpCode, Java.Lang.ICharSequence helpString) { }
            public virtual void OnAuthenticationSucceeded(AuthenticationResult result) { }
            public virtual void OnAuthenticationFailed() { }
        }
    }
}

namespace Android.Hardware.Usb
{
    /// <summary>A device on the USB host port (Phone.AttachUsb); equal by device name.</summary>
    public sealed class UsbDevice : Java.Lang.Object, IParcelable
    {
        internal UsbDevice(string deviceName, int vendorId, int productId) { DeviceName = deviceName; VendorId = vendorId; ProductId = productId; }
        public string DeviceName { get; }
        public int VendorId { get; }
        public int ProductId { get; }
        public override bool Equals(object o) => o is UsbDevice d && d.DeviceName == DeviceName;
        public override int GetHashCode() => DeviceName.GetHashCode();
        public override string ToString() => "UsbDevice[mName=" + DeviceName + ",mVendorId=" + VendorId + ",mProductId=" + ProductId + "]";
    }

    public sealed class UsbAccessory : Java.Lang.Object, IParcelable { }

    public sealed class UsbManager : Java.Lang.Object
    {
        public const string ActionUsbDeviceAttached = "android.hardware.usb.action.USB_DEVICE_ATTACHED";
        public const string ActionUsbDeviceDetached = "android.hardware.usb.action.USB_DEVICE_DETACHED";
        public const string ExtraDevice = "device";
        public const string ExtraPermissionGranted = "permission";

        internal UsbManager() { }

        public IDictionary<string, UsbDevice> DeviceList { get { lock (Phone.UsbDevices) return new Dictionary<string, UsbDevice>(Phone.UsbDevices); } }
        /// <summary>No accessories: null, as Android gives.</summary>
        public UsbAccessory[] GetAccessoryList() => null;
        public bool HasPermission(UsbDevice device) { lock (Phone.UsbDevices) return Phone.UsbPermissions.Contains(device); }

        /// <summary>The user grants it: the pending intent is broadcast with the device and granted = true.</summary>
        public void RequestPermission(UsbDevice device, PendingIntent pi)
        {
            // Permission is granted at once and without a prompt in this stub, unlike Android,
            // which asks the user first and sends the pending intent once they answer.
            lock (Phone.UsbDevices) if (Phone.UsbDevices.ContainsKey(device.DeviceName)) Phone.UsbPermissions.Add(device);
            var result = new Android.Content.Intent();
            result.PutExtra(ExtraDevice, device);
            result.PutExtra(ExtraPermissionGranted, HasPermission(device));
            pi.Send(result);
        }
    }
}
