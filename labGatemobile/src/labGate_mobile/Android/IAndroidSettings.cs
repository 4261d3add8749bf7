/*
 * Android settings: mobile and core settings plus a Google project number.
 */
using labGate_mobile.Android.Resources.Services.Settings;

namespace labGate_mobile.Android
{
    public interface IAndroidSettings : fenlaNex.Mobile.IMobileSettings, fenlaNex.Core.ISettings
    {
        string GoogleProjectNumber { get; }
    }
}
