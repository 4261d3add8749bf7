/*
 * Common base for the app's activities that logs the user out after the app has been in the
 * background for a while. Each instance owns a 30-second timer. OnPause or OnStop start it when
 * ApplicationSentToBackground reports the app backgrounded, and OnStart, OnResume and OnDestroy
 * stop it. When it fires, Logout ends the server session and returns to MainActivity, and
 * FinishAffinity closes the task. A CustomBroadcastReceiver registered in OnStart covers the
 * screen-off case. The class also keeps login credentials in the Xamarin.Auth account store, and
 * turns a WebException into a login redirect, a toast or an ApiErrorResult.
 */
using Android.OS;
using Android.Content;
using Android.Widget;

using System;
using System.Timers;
using System.Net;
using System.Linq;

using Xamarin.Auth;

using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.Base;
using fenlaNex.Core.Rest;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Response;
using Telvenor.Core.Logging;
using App = labGate_mobile.Android.App;
using Android.App;
using System.Threading;

namespace labGate_mobile.Android
{
	public abstract class BaseActivity : Activity
	{
		protected static readonly object LockObject = new object();
        
		public ICoreFramework Core;  

		/// <summary>
		/// In milliseconds: the app gets 30 seconds in the background before the logout.
		/// </summary>
		private const int logoutDelay = 30000;

        private CustomBroadcastReceiver broadcastReceiver;
        private IntentFilter intentFilter;


		private static int sessionDepth = 0;
        private ILogger Logger = LoggingFactory.GetLogger(typeof(BaseActivity));

		private bool isBackground;
            
		private System.Timers.Timer timer { get; set; }

		public BaseActivity()
		{
			// System.Timers.Timer raises Elapsed on a thread-pool thread. With AutoReset left at
			// its default it repeats every 30 s until stopped, which Logout does at its end.
			timer = new System.Timers.Timer(logoutDelay);
				timer.Elapsed += new ElapsedEventHandler(async (sender, e) => {
					Logout(true);
                    FinishAffinity();
				});
                
                // One receiver per activity instance, given this activity as the context it uses
                // to start MainActivity and to unregister itself.
                broadcastReceiver = new CustomBroadcastReceiver(this);
		}

		/// <summary>
		/// Every exception from the server logout is only logged, so navigation to MainActivity
		/// still happens when the session could not be ended remotely.
		/// </summary>
		public async void Logout(bool isBackground = false,bool logoutButtonPressed = false)
		{
			try
			{
				// Core is never assigned; the app's one web core is App.WebCore.
				await App.WebCore.Authentication.LogoutAsync();
			}
			catch (WebException e)
			{
				ActivityExtender.ExtendedDebugOut(e.ToString());
			}
			catch(Exception e)
			{
				ActivityExtender.ExtendedDebugOut(e.ToString());
			}

			Intent logoutIntent = new Intent(this,typeof(MainActivity));
            // On API 21 and above a background logout starts MainActivity in a fresh task.
            if (isBackground && (int)Build.VERSION.SdkInt >= 21)
            {
                Logger.Debug("SDK Version " + Build.VERSION.SdkInt);
                logoutIntent.SetFlags(ActivityFlags.NewTask |
                                      ActivityFlags.ClearTask |
                                      ActivityFlags.ClearTop |
                                      ActivityFlags.NoHistory);
                StartActivity(logoutIntent);
            }
            else
            {
                Logger.Debug("SDK Version " + Build.VERSION.SdkInt);
                logoutIntent.SetFlags(ActivityFlags.ClearTop |
                                      ActivityFlags.NoHistory);
                // A pressed logout button also clears the task. ClearTask takes effect only
                // together with NewTask.
                if (logoutButtonPressed)
                {
                    logoutIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                }
                else
                {
                    logoutIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.NoHistory);
                }
                
                StartActivity(logoutIntent);
            }

            // Stopping here, after navigation, keeps the repeating timer that called Logout from
            // firing again.
            timer.Stop();
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// portrait_only is a boolean resource, so its value can differ by resource qualifier.
			// Otherwise the activity follows the sensor between the two landscape orientations.
			if (Resources.GetBoolean(Resource.Boolean.portrait_only))
			{
				RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
			}
			else
			{
				RequestedOrientation = global::Android.Content.PM.ScreenOrientation.SensorLandscape;
			}
    
		}

        protected override void OnStart()
        {
            base.OnStart();
            // Each start builds a new filter and registers again. OnStop unregisters only when the
            // app goes to the background, and the receiver unregisters itself on screen on.
            intentFilter = new IntentFilter();
            intentFilter.AddAction(Intent.ActionScreenOff);
            intentFilter.AddAction(Intent.ActionScreenOn);
            RegisterReceiver(broadcastReceiver, intentFilter);
            sessionDepth++;
            // Returning to the foreground within 30 s cancels a pending background logout.
            timer.Stop();
        }

        protected override void OnResume()
		{ 
			base.OnResume();
			timer.Stop(); 
		}

		protected override void OnPause()
		{
            base.OnPause();
            // OnPause starts the countdown as soon as the app is seen leaving the foreground,
            // before OnStop runs.
            if (ApplicationSentToBackground.IsApplicationSentToBackground(this))
            {
                ApplicationSentToBackground.WasInBackground = true;
                timer.Start();
            }
		}

        protected override void OnStop()
        {
            base.OnStop();
            if (ApplicationSentToBackground.IsApplicationSentToBackground(this))
            {
                // ResultDetailActivity is matched by its full type name and does not start the
                // timer from OnStop. Its OnPause path still can.
                if (this.GetType().ToString() != "labGate_mobile.Android.ResultDetailActivity")
                {
                    timer.Start();
                }

                // SCREEN_ON or a failed screen-off logout may have unregistered it already, and a
                // second unregister throws.
                try { UnregisterReceiver(broadcastReceiver); } catch (Exception) { }

            }
            else
            {
                // Another of the app's activities is still in the foreground, so no logout is
                // pending.
                timer.Stop();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            timer.Stop(); 
        }
        
        /// <summary>
        /// Only an HTTP 401 response counts as an expired session. It opens MainActivity in a new,
        /// cleared task and shows the session-timeout toast. Any other status, or a failure without
        /// a response such as a connection error, shows defaultErrorMessage, or nothing when that
        /// is null or empty.
        /// </summary>
        public static void HandleWebException(WebException e, Context packageContext,string defaultErrorMessage = null, bool isLogout = false)
        {
			HttpWebResponse response = e.Response as HttpWebResponse;
			if(response != null && response.StatusCode == HttpStatusCode.Unauthorized)
			{
                
					Intent launch = new Intent(packageContext, typeof(MainActivity));
					launch.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.ClearTop | ActivityFlags.NoHistory);
					packageContext.StartActivity(launch);

					Toast.MakeText(packageContext, packageContext.Resources.GetString(Resource.String.session_timeout), ToastLength.Long).Show();
			}
			else
			{
				if(!string.IsNullOrEmpty(defaultErrorMessage))
				{
					Toast.MakeText(packageContext, defaultErrorMessage, ToastLength.Long).Show();
				}
			}
        }

		public void SaveCredentials(string username, string password)
		{
            // A username or password that is empty or whitespace is rejected with the error toast,
            // and nothing is stored.
            if (!string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
            {
                var account = new Account
                {
                    Username = username
                };

                account.Properties.Add("Password", password);

                // The service id is the app name, and Username, Password and DeleteCredentials
                // look accounts up by the same id.
                AccountStore.Create(this).Save(account, Settings.CurrentSettings.AppName);

                Toast.MakeText(this, Resource.String.fingerprint_success_save, ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(this, Resource.String.fingerprint_error, ToastLength.Short).Show();
            }
		}

		public void DeleteCredentials()
		{
			// Only the first account stored for the app name is removed.
			var acc = AccountStore.Create(this).FindAccountsForService(Settings.CurrentSettings.AppName).FirstOrDefault();
			if (acc != null)
			{
                AccountStore.Create(this).Delete(acc, Settings.CurrentSettings.AppName);

				Toast.MakeText(this, Resource.String.fingerprint_delete_success, ToastLength.Short).Show();
			}
			else
			{
				Toast.MakeText(this, Resource.String.fingerprint_delete_error, ToastLength.Short).Show();

			}
		}

		public string Username
		{
			get
			{
				// Returns null when no account is stored for the app name.
				var acc = AccountStore.Create(this).FindAccountsForService(Settings.CurrentSettings.AppName).FirstOrDefault();
				if (acc != null)
				{
					return acc.Username;
				}
				else
				{
					return null;
				}
			}
		}

		public string Password
		{
			get
			{
				var acc = AccountStore.Create(this).FindAccountsForService(Settings.CurrentSettings.AppName).FirstOrDefault();
				if (acc != null)
				{
					// Reads the property under the Password key that SaveCredentials writes.
					return acc.Properties["Password"];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Maps a failed API call to the server's error body. A null argument throws, and a missing
		/// response gives ApiErrorCode.Unexpected with an empty message. A body that cannot be read
		/// or parsed gives null, so callers must handle null.
		/// </summary>
		public static ApiErrorResult GetApiExceptionFromWebException(WebException exception)
		{
			if (exception == null)
			{
				throw new ArgumentNullException("exception");
			}

			if (exception.Response == null)
			{
				return new ApiErrorResult(ApiErrorCode.Unexpected, "");
			}

			try
			{
				using (StreamReader streamReader = new StreamReader(exception.Response.GetResponseStream()))
				{
					return JsonConvert.DeserializeObject<ApiErrorResult>(streamReader.ReadToEnd());
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
