/*
 * Android settings service adding a flag for whether advanced PDF options were confirmed.
 */
using Telvenor.Core.Service;

namespace labGate_mobile.Android.Resources.Services.Settings
{
    public interface IAndroidSettingsService : ISettingsService
    {
        void SetConfirmedAdvancedPDFOptions(bool value = true);

        bool GetConfirmedAdvancedPDFOptions();

    }
}
