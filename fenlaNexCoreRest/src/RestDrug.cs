using System.Threading.Tasks;
using fenlaNex.Core.Service.V1.Drug;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestDrug : Api.IDrug
    {
        /// <summary>
        /// Controller segment for the drug calls; it must match the server controller name.
        /// </summary>
        private const string RemoteControllerName = "Drug";

        /// <summary>
        /// Gets a list of drugs.
        /// </summary>
        /// <returns name="GetListResponse">Response, including success/failure and requested list of drug information</returns>
        public async Task<GetListResponse> GetListAsync()
        {
            // Unlike the other proxies, this passes no request object, so no token is sent with
            // this call.
            return await Framework.CallRestFunctionAsync<GetListResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetList", null);
        }
        /// <summary>
        /// Get the framework these contracts are associated with
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Contstructor, taking the associated framework parameter
        /// </summary>
        /// <param name="framework">Framework instance</param>
        internal RestDrug(RestCoreFramework framework)
        {
            // Rejecting null here means the call methods can rely on Framework being set.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Gets a list of drugs.
        /// </summary>
        /// <returns name="GetListResponse">Response, including success/failure and requested list of drug information</returns>
        public GetListResponse GetList()
        {
            // Also sends no request and so no token, matching the async version.
            return Framework.CallRestFunction<GetListResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetList", null);
        }
    }
}
