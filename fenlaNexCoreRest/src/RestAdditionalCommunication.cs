/*
 * Forwards additional-communication lookups and an order-wide removal to a remote controller named
 * "AdditionalCommunication", through the RestCoreFramework passed to the constructor. Each
 * operation has an async form and a blocking form. Both forms build the same request and pass the
 * same arguments, and they differ only in calling CallRestFunctionAsync or CallRestFunction. Each
 * request carries Framework.AuthenticationToken as it is at the moment of the call, so a token
 * change on the shared framework reaches the next call without rebuilding this object.
 */
using System.Threading.Tasks;
using AdditionalCommunicationService = fenlaNex.Core.Service.V1.AdditionalCommunication;

namespace fenlaNex.Core.Rest
{
    /// <inheritdoc />
    public class RestAdditionalCommunication : Api.IAdditionalCommunication
    {
        // ReSharper disable once InconsistentNaming
        private const string RemoteControllerName = "AdditionalCommunication";

        /// <summary>
        /// nameof(GetById) yields "GetById", not "GetByIdAsync", so this method and the blocking
        /// one address the same remote function, and renaming GetById changes the name both of them
        /// send. The request, and with it the token, is built before the async call starts.
        /// </summary>
        public async Task<AdditionalCommunicationService.GetByIdResponse> GetByIdAsync(int id)
        => await Framework.CallRestFunctionAsync<AdditionalCommunicationService.GetByIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetById),
                    new AdditionalCommunicationService.GetByIdRequest
                    {
                        Token                    = Framework.AuthenticationToken,
                        AdditionalCommunicationId = id
                    });

        /// <summary>
        /// The order id is sent as OrderId under the remote name "GetListByOrderId". An exception
        /// from the framework call is stored in the returned task and raised when it is awaited.
        /// </summary>
        public async Task<AdditionalCommunicationService.GetListByOrderIdResponse> GetListByOrderIdAsync(int orderId)
        => await Framework.CallRestFunctionAsync<AdditionalCommunicationService.GetListByOrderIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByOrderId),
                    new AdditionalCommunicationService.GetListByOrderIdRequest
                    {
                        Token    = Framework.AuthenticationToken,
                        OrderId = orderId
                    });

        /// <summary>
        /// The request holds only the token and OrderId. No individual communication id is sent, so
        /// removal is addressed by order alone.
        /// </summary>
        public async Task<AdditionalCommunicationService.RemoveByOrderIdResponse> RemoveByOrderIdAsync(int orderId)
        => await Framework.CallRestFunctionAsync<AdditionalCommunicationService.RemoveByOrderIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(RemoveByOrderId),
                    new AdditionalCommunicationService.RemoveByOrderIdRequest
                    {
                        Token   = Framework.AuthenticationToken,
                        OrderId = orderId
                    });

        // ReSharper disable once InconsistentNaming
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create instances.
        /// </summary>
        internal RestAdditionalCommunication(RestCoreFramework framework)
        {
            // A missing framework fails here with the parameter name, rather than as a
            // NullReferenceException at the first call that reads Framework.
            if (framework == null)
                throw new System.ArgumentNullException(nameof(framework));

            // Framework has a private setter and is assigned only here, so after construction
            // every call uses this one instance and its token.
            Framework = framework;
        }

        /// <summary>
        /// Sends the same request as GetByIdAsync, to the same controller and remote name, but
        /// returns the response directly instead of a task.
        /// </summary>
        public AdditionalCommunicationService.GetByIdResponse GetById(int id)
        => Framework.CallRestFunction<AdditionalCommunicationService.GetByIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetById),
                new AdditionalCommunicationService.GetByIdRequest
                {
                    Token                    = Framework.AuthenticationToken,
                    AdditionalCommunicationId = id
                });

        /// <summary>
        /// This is the blocking twin of GetListByOrderIdAsync. Exceptions from the framework call
        /// reach the caller directly.
        /// </summary>
        public AdditionalCommunicationService.GetListByOrderIdResponse GetListByOrderId(int orderId)
        => Framework.CallRestFunction<AdditionalCommunicationService.GetListByOrderIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByOrderId),
                new AdditionalCommunicationService.GetListByOrderIdRequest
                {
                    Token    = Framework.AuthenticationToken,
                    OrderId = orderId
                });

        /// <summary>
        /// The blocking form of RemoveByOrderIdAsync sends the same token-plus-OrderId request.
        /// </summary>
        public AdditionalCommunicationService.RemoveByOrderIdResponse RemoveByOrderId(int orderId)
        => Framework.CallRestFunction<AdditionalCommunicationService.RemoveByOrderIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(RemoveByOrderId),
                new AdditionalCommunicationService.RemoveByOrderIdRequest
                {
                    Token   = Framework.AuthenticationToken,
                    OrderId = orderId
                });
    }
}
