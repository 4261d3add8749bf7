/*
 * Adds awaitable versions of the push-flag read and write. They build the same requests as the
 * synchronous methods and send them through Framework.CallRestFunctionAsync with the same
 * implementation type, number, controller and action arguments. RemoteControllerName and Framework
 * come from the other half of this partial class.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api.V2.Request;
using Res = fenlaNex.Core.Api.V2.Response;

namespace fenlaNex.Core.Rest
{
    public partial class RestPushSetting 
    {
        #region Methods

        /// <summary>
        /// The token is read when the request is built, before the await starts.
        /// </summary>
        public async Task<Res.GetPushSettingsResponse> GetPushSettingsAsync()
        {
            return await Framework.CallRestFunctionAsync<Res.GetPushSettingsResponse>
(RemoteImplementationType.Api, 2,
  RemoteControllerName, "GetPushProperties", new GetPushSettingsRequest()
  {
     Token = Framework.AuthenticationToken,
  });
        }

        public async Task<Res.SetPushSettingsResponse> SetPushSettingsAsync(
      Api.V2.Common.PushProperties properties)
        {
            // Because the method is async, a null properties argument surfaces as a
            // NullReferenceException in the returned task rather than at the call site.
            var request = new SetPushSettingsRequest()
            {
                Token = Framework.AuthenticationToken
            };
            ((Api.V2.Common.PushProperties)request).PushNormal = properties.PushNormal;
            ((Api.V2.Common.PushProperties)request).PushPatho = properties.PushPatho;
            ((Api.V2.Common.PushProperties)request).PushHighPatho = properties.PushHighPatho;
            ((Api.V2.Common.PushProperties)request).PushUrgent = properties.PushUrgent;
            ((Api.V2.Common.PushProperties)request).PushConfirmable = properties.PushConfirmable;
            ((Api.V2.Common.PushProperties)request).PushNews = properties.PushNews;
            return await Framework.CallRestFunctionAsync<Res.SetPushSettingsResponse>
(RemoteImplementationType.Api, 2,
  RemoteControllerName, "SetPushProperties", request);
        }

        #endregion
    }
}
