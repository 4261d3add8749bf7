/*
 * Logs the user out 10 seconds after the screen turns off while the app is in the foreground.
 * OnReceive starts the timer on SCREEN_OFF unless ApplicationSentToBackground reports the app
 * backgrounded, in which case the activity's own timer applies. On SCREEN_ON it stops the timer
 * and unregisters itself from the activity that registered it in OnStart. When the timer fires, it
 * ends the server session and starts MainActivity from the captured context.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Timers;
using fenlaNex.Core.Api;
using fenlaNex.Core.Rest;
using Telvenor.Core.Logging;
using System.Net;
using fenlaNex.Core.Api.Base;

namespace labGate_mobile.Android
{
    public class CustomBroadcastReceiver: BroadcastReceiver
    {

        private Timer timer;
        /// <summary>
        /// In milliseconds: 10 seconds, shorter than BaseActivity's 30-second background delay.
        /// </summary>
        private const int logoutDelay = 10000;

        private ILogger Logger = LoggingFactory.GetLogger(typeof(CustomBroadcastReceiver));

        public CustomBroadcastReceiver(Context context)
        {
            timer = new Timer(logoutDelay);
            // Runs on a thread-pool thread, and the timer repeats until one of the Stop calls in
            // this handler or OnReceive.
            timer.Elapsed += new ElapsedEventHandler(async (sender, e) => {
                try{
                    await App.WebCore.Authentication.LogoutAsync();

                    Intent logoutIntent = new Intent(context, typeof(MainActivity));
                    Logger.Debug("SDK Version 2 "+ Build.VERSION.SdkInt);
                    // Same split as BaseActivity.Logout: API 21 and above starts it in a fresh task.
                    if ((int)Build.VERSION.SdkInt >= 21)
                    {
                        logoutIntent.SetFlags(ActivityFlags.NewTask |
                                              ActivityFlags.ClearTask |
                                              ActivityFlags.ClearTop |
                                              ActivityFlags.NoHistory);
                        context.StartActivity(logoutIntent);

                    }
                    else
                    {
                        logoutIntent.SetFlags(ActivityFlags.NoHistory |
                                              ActivityFlags.ClearTask);
                        context.StartActivity(logoutIntent);
                    }
                    ((Timer)sender).Stop();
                }catch(WebException exc){
                    Logger.Debug("Something was catched \n"+exc);
                    // A failed server logout stops the timer and unregisters the receiver, leaving
                    // the user on the current screen.
                    timer.Stop();
                    if(this != null)
                    {
                        context.UnregisterReceiver(this);
                    }
                }
            });
        }
        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;
            if (action.Equals(Intent.ActionScreenOff, StringComparison.CurrentCultureIgnoreCase))
            {
                // Screen off
                Logger.Debug("screen is off");
                // A screen that goes off while the app is already in the background starts nothing
                // here.
                if(!ApplicationSentToBackground.IsApplicationSentToBackground(context))
                {
                    timer.Start();
                }
            }
            else if (action.Equals(Intent.ActionScreenOn, StringComparison.CurrentCultureIgnoreCase))
            {
                // Screen on
                context.UnregisterReceiver(this);
                // The receiver is already unregistered at this point, so a later SCREEN_OFF is
                // seen only after an activity's OnStart registers it again.
                timer.Stop();
                timer.Enabled = false;
            }
        }
    }
}
