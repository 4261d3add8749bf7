/*
 * Reads and writes the push flags held by the remote "Push" controller. Each method builds a
 * request stamped with the framework's current authentication token and passes it, with the
 * controller and action names, to Framework.CallRestFunction, returning the typed response. The
 * remote actions are named GetPushProperties and SetPushProperties. The async half of this partial
 * class reuses the same constant and Framework.
 */
using System;
using fenlaNex.Core.Api.V2.Request;

namespace fenlaNex.Core.Rest
{
    public partial class RestPushSetting : fenlaNex.Core.Api.IPushSetting
    {
        #region Constants

        /// <summary>
        /// Controller name shared by every call in both partial halves of this class.
        /// </summary>
        private const string RemoteControllerName = "Push";

        #endregion

        #region Properties

        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructors

        internal RestPushSetting(RestCoreFramework framework)
        {
            // Rejects a missing framework here, because every method reads both the token and the
            // call from Framework.
            if (framework == null)
                throw new ArgumentNullException("framework");
            Framework = framework;
        }

        #endregion

        #region Methods

        public Core.Api.V2.Response.GetPushSettingsResponse GetPushSettings()
        {
            return Framework.CallRestFunction<Core.Api.V2.Response.GetPushSettingsResponse>
(RemoteImplementationType.Api, 2,
  RemoteControllerName, "GetPushProperties", new GetPushSettingsRequest()
  {
     Token = Framework.AuthenticationToken,
  });
        }

        public Core.Api.V2.Response.SetPushSettingsResponse SetPushSettings(
      Api.V2.Common.PushProperties properties)
        {
            // A null properties argument throws NullReferenceException at the first flag copy,
            // before any remote call. Each of the six flags is written through a PushProperties
            // view of the request, so the values end up on the object that is sent.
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
            return Framework.CallRestFunction<Core.Api.V2.Response.SetPushSettingsResponse>
(RemoteImplementationType.Api, 2,
  RemoteControllerName, "SetPushProperties", request);
        }

        #endregion
    }
}
