/*
 * Hosts TouchIdFragment in the detail container and forwards the "twoPane" extra, false when
 * absent, as its argument.
 */
using System;

using Android.App;


namespace labGate_mobile.Android
{
    [Activity(Label = "@string/touchId", Theme = "@style/AppTheme")]
    public class TouchIdActivity : MenueActivity
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetActionBarButton(Resource.Layout.ContainerActivity);

            if (savedInstanceState == null)
            {
                TouchIdFragment clientTouchId = new TouchIdFragment();
                global::Android.OS.Bundle arguments = new global::Android.OS.Bundle();
                arguments.PutBoolean("twoPane", Intent.GetBooleanExtra("twoPane", false));
                clientTouchId.Arguments = arguments;
                // Replace leaves a single fragment in the container. It runs only when
                // savedInstanceState is null, so a restored fragment is not replaced.
                FragmentManager.BeginTransaction()
                                 .Replace(Resource.Id.itemDetailContainer, clientTouchId)
                                 .Commit();
            }
        }
    }
}
