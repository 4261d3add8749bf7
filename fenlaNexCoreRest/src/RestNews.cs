/*
 * Client-side proxy for the remote News controller, sending through the shared RestCoreFramework
 * with RemoteImplementationType.Api and the literal 2 rather than the Service and 1 used by the
 * other controllers here. It offers one operation in an awaitable form and a blocking form, both
 * built the same way.
 */
using System;
using fenlaNex.Core.Api.V2.Request.News;
using fenlaNex.Core.Api.V2.Response.News;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    public class RestNews : Api.INews
    {
        private const string RemoteControllerName = "News";

        /// <summary>
        /// Always asks for GetMenuItemParent in AdditionalInformation; a null laboratoryId is
        /// forwarded as null, with no filtering here.
        /// </summary>
        public async Task<GetNewsResponse> GetAsync(int? laboratoryId)
        {
            return await Framework.CallRestFunctionAsync<GetNewsResponse>(RemoteImplementationType.Api, 2,
                RemoteControllerName, "Get", new GetNewsRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    AdditionalInformation = AdditionalNewsInformationMask.GetMenuItemParent
                });
        }

        public RestCoreFramework Framework
        {
            get; private set;
        }
        /// <summary>
        /// Rejects a null framework so every later call has one to use.
        /// </summary>
        internal RestNews(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }
            Framework = framework;
        }

        public GetNewsResponse Get(int? laboratoryId)
        {
            return Framework.CallRestFunction<GetNewsResponse>(RemoteImplementationType.Api, 2,
               RemoteControllerName, "Get", new GetNewsRequest
               {
                   Token = Framework.AuthenticationToken,
                   LaboratoryId = laboratoryId,
                   AdditionalInformation = AdditionalNewsInformationMask.GetMenuItemParent
               });
        }
    }
}
