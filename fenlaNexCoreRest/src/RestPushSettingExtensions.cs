/*
 * Casts an IPushSetting to RestPushSetting and awaits its get or set of push settings, returning
 * that response; PushProperties is passed on as given.
 */
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Response;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    public static class RestPushSettingExtensions
    {
        public static async Task<GetPushSettingsResponse> GetPushSettingsAsync(this Api.IPushSetting pushSetting) { return await ((RestPushSetting)pushSetting).GetPushSettingsAsync(); }
        public static async Task<SetPushSettingsResponse> SetPushSettingsAsync(this Api.IPushSetting pushSetting, PushProperties properties) { return await ((RestPushSetting)pushSetting).SetPushSettingsAsync(properties); }
    }
}
