using System.Threading.Tasks;
using fenlaNex.Core.Service.V1.ExclusionNumber;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestExclusionNumber : Api.IExclusionNumber
    {
        /// <summary>
        /// Controller segment of every remote call in this class; it must match the server
        /// controller name exactly, or each call targets an endpoint that does not exist.
        /// </summary>
        private const string RemoteControllerName = "ExclusionNumber";

        /// <summary>
        /// Get an existing ExclusionNumber by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested ExclusionNumber information</returns>
        /// <param name="id">Target id</param>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // The async and sync versions build the same request against the same action and
            // version, so a change to one must be made to the other or the two paths will diverge.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    ExclusionNumberId = id
                });
        }

        /// <summary>
        /// Gets a ExclusionNumber by its number
        /// </summary>
        /// <returns name="GetByNumberResponse">Response, including success/failure and requested ExclusionNumber information</returns>
        /// <param name="number">Number</param>
        public async Task<GetByNumberResponse> GetByNumberAsync(string number)
        {
            // The number is passed on unchanged, and a null or empty value is sent as is and left
            // to the service to judge.
            return await Framework.CallRestFunctionAsync<GetByNumberResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetByNumber", new GetByNumberRequest()
                {
                    Token = Framework.AuthenticationToken,
                    Number = number
                });
        }

        /// <summary>
        /// Gets a list of ExclusionNumbers
        /// </summary>
        /// <returns name="GetListResponse">Response, including success/failure and requested list of ExclusionNumbers information</returns>
        public async Task<GetListResponse> GetListAsync()
        {
            // The only field in this request is the token, which is read when the call is made, so
            // a token changed on the framework applies to the next call.
            return await Framework.CallRestFunctionAsync<GetListResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetList", new GetListRequest()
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
        internal RestExclusionNumber(RestCoreFramework framework)
        {
            // Rejecting null here means every call method can use Framework without a null check,
            // since the setter is private and only this constructor assigns it.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Get an existing ExclusionNumber by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested ExclusionNumber information</returns>
        /// <param name="id">Target id</param>
        public GetByIdResponse GetById(int id)
        {
            // Blocking counterpart of GetByIdAsync with the same request, version 1 of the Service
            // implementation.
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    ExclusionNumberId = id
                });
        }

        /// <summary>
        /// Gets a ExclusionNumber by its number
        /// </summary>
        /// <returns name="GetByNumberResponse">Response, including success/failure and requested ExclusionNumber information</returns>
        /// <param name="number">Number</param>
        public GetByNumberResponse GetByNumber(string number)
        {
            // Same request as GetByNumberAsync, sent over the blocking call.
            return Framework.CallRestFunction<GetByNumberResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetByNumber", new GetByNumberRequest()
                {
                    Token = Framework.AuthenticationToken,
                    Number = number
                });
        }

        /// <summary>
        /// Gets a list of ExclusionNumbers
        /// </summary>
        /// <returns name="GetListResponse">Response, including success/failure and requested list of ExclusionNumbers information</returns>
        public GetListResponse GetList()
        {
            // Same token-only request as GetListAsync, sent over the blocking call.
            return Framework.CallRestFunction<GetListResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetList", new GetListRequest()
                {
                    Token = Framework.AuthenticationToken
                });
        }
    }
}
