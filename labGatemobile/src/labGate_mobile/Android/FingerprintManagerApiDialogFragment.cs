using Android.App;
using Android.Hardware.Fingerprints;
using Android.OS;
using Android.Views;

using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
    /// <summary>
    /// The fingerprint dialog of the login screen: listens on the sensor while it is shown and
    /// reports to MainActivity, which shows success or the error in this dialog's views.
    /// </summary>
    public class FingerprintManagerApiDialogFragment : DialogFragment
    {
        private ILogger Logger = LoggingFactory.GetLogger(typeof(FingerprintManagerApiDialogFragment));

        private FingerprintManager fingerprintManager;
        private CancellationSignal cancellationSignal;
        private bool scanOnResume;

        public static FingerprintManagerApiDialogFragment NewInstance(FingerprintManager fingerprintManager)
        {
            return new FingerprintManagerApiDialogFragment { fingerprintManager = fingerprintManager };
        }

        /// <summary>
        /// With startScanning the sensor listens as soon as the dialog is shown.
        /// </summary>
        public void Init(bool startScanning = true)
        {
            scanOnResume = startScanning;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.DialogScanningForFingerPrint, container, false);
        }

        public override void OnResume()
        {
            base.OnResume();
            if (!scanOnResume || cancellationSignal != null)
            {
                return;
            }
            // The key behind the crypto object requires the user's authentication, so only a
            // recognised finger unlocks the cipher.
            cancellationSignal = new CancellationSignal();
            fingerprintManager.Authenticate(new CryptoObjectHelper().BuildCryptoObject(), cancellationSignal, FingerprintAuthenticationFlags.None, new AuthenticationCallback(this), null);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Closing the dialog (or leaving the screen) stops the sensor.
            if (cancellationSignal != null)
            {
                cancellationSignal.Cancel();
                cancellationSignal = null;
            }
        }

        private class AuthenticationCallback : FingerprintManager.AuthenticationCallback
        {
            private FingerprintManagerApiDialogFragment Fragment;

            public AuthenticationCallback(FingerprintManagerApiDialogFragment fragment)
            {
                Fragment = fragment;
            }

            private MainActivity LoginScreen
            {
                get { return Fragment.Activity as MainActivity; }
            }

            public override void OnAuthenticationSucceeded(FingerprintManager.AuthenticationResult result)
            {
                Fragment.Logger.Debug("Fingerprint recognised");
                Fragment.cancellationSignal = null;
                LoginScreen?.AuthenticationSuccessful();
            }

            public override void OnAuthenticationFailed()
            {
                LoginScreen?.ShowError(Fragment.Resources.GetString(Resource.String.fingerprint_error));
            }

            public override void OnAuthenticationHelp(FingerprintState helpCode, Java.Lang.ICharSequence helpString)
            {
                LoginScreen?.ShowError(helpString?.ToString());
            }

            public override void OnAuthenticationError(FingerprintState errorCode, Java.Lang.ICharSequence errString)
            {
                Fragment.Logger.Debug("Fingerprint error " + errorCode);
                // A cancel is the dialog closing; there is nothing left to show it in.
                if (errorCode != FingerprintState.ErrorCanceled)
                {
                    LoginScreen?.ShowError(errString?.ToString());
                }
            }
        }
    }
}
