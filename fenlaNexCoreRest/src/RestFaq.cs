using System.Collections.Generic;
using System.Threading.Tasks;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Response;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestFaq : Api.IFaq
    {
        /// <summary>
        /// Controller segment for the FAQ calls; the action name Get is paired with it below.
        /// </summary>
        private const string RemoteControllerName = "Faq";

        /// <summary>
        /// Lists Faqs.
        /// </summary>
        /// <returns>Response, including success/failure and requested list of Faqs.</returns>
        public async Task<IList<GetFaqsResponse>> GetFaqsAsync()
        {
            // This is the only proxy shown that uses the Api implementation at version 2, and it
            // expects a bare list back rather than a response object, so any success flag is left
            // to the list items.
            return await Framework.CallRestFunctionAsync<IList<GetFaqsResponse>>(RemoteImplementationType.Api, 2, RemoteControllerName, "Get", new GetFaqsRequest()
            {
                Token = Framework.AuthenticationToken
            });
        }

        /// <summary>
        /// Get the framework these contracts are associated with
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Contstructor, taking the associated framework parameter
        /// </summary>
        /// <param name="framework">Framework instance</param>
        internal RestFaq(RestCoreFramework framework)
        {
            // Rejecting null here means the call methods can rely on Framework being set.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Lists Faqs.
        /// </summary>
        /// <returns>Response, including success/failure and requested list of Faqs.</returns>
        public IList<GetFaqsResponse> GetFaqs()
        {
            // Blocking counterpart with the same Api version 2 route and list result.
            return Framework.CallRestFunction<IList<GetFaqsResponse>>(RemoteImplementationType.Api, 2, RemoteControllerName, "Get", new GetFaqsRequest()
            {
                Token = Framework.AuthenticationToken
            });
        }
    }
}
