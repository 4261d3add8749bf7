/*
 * Exposes additional-field queries held by a remote controller named "AdditionalField". Each query
 * is wrapped in a request object and handed to the RestCoreFramework given at construction. The
 * queries range from one field by id and the full list to lists filtered by an order, by one
 * request, by many requests, or by many requests combined with form blocks. Every query has an
 * async form and a blocking form that send identical arguments, and only the framework method they
 * call differs. Each request takes the framework's AuthenticationToken as it is at call time, and
 * the Framework property shared by all methods is set once by the constructor.
 */
using System.Threading.Tasks;
using AdditionalFieldService = fenlaNex.Core.Service.V1.AdditionalField;

namespace fenlaNex.Core.Rest
{
    /// <inheritdoc />
    public class RestAdditionalField : Api.IAdditionalField
    {
        // ReSharper disable once InconsistentNaming
        private const string RemoteControllerName = "AdditionalField";

        /// <summary>
        /// The remote function name comes from nameof(GetById), which is "GetById", so the async
        /// and blocking forms reach the same name. The int id is sent as AdditionalFieldId.
        /// </summary>
        public async Task<AdditionalFieldService.GetByIdResponse> GetByIdAsync(int id)
        => await Framework.CallRestFunctionAsync<AdditionalFieldService.GetByIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetById),
                    new AdditionalFieldService.GetByIdRequest
                    {
                        Token             = Framework.AuthenticationToken,
                        AdditionalFieldId = id
                    });

        /// <summary>
        /// This is the only request that carries nothing but the token. No id or filter is sent
        /// from here, so what the list contains is decided by the remote GetList alone.
        /// </summary>
        public async Task<AdditionalFieldService.GetListResponse> GetListAsync()
        => await Framework.CallRestFunctionAsync<AdditionalFieldService.GetListResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetList),
                    new AdditionalFieldService.GetListRequest
                    {
                        Token = Framework.AuthenticationToken
                    });

        /// <summary>
        /// To filter by order, orderId is placed in OrderId and sent under the remote name
        /// "GetListByOrderId".
        /// </summary>
        public async Task<AdditionalFieldService.GetListByOrderIdResponse> GetListByOrderIdAsync(int orderId)
        => await Framework.CallRestFunctionAsync<AdditionalFieldService.GetListByOrderIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByOrderId),
                    new AdditionalFieldService.GetListByOrderIdRequest
                    {
                        Token   = Framework.AuthenticationToken,
                        OrderId = orderId
                    });

        /// <summary>
        /// This variant takes a single request id. GetListByMultipleRequestIdsAsync covers several
        /// request ids in one framework call instead of one call per id.
        /// </summary>
        public async Task<AdditionalFieldService.GetListByRequestIdResponse> GetListByRequestIdAsync(int requestId)
        => await Framework.CallRestFunctionAsync<AdditionalFieldService.GetListByRequestIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByRequestId),
                    new AdditionalFieldService.GetListByRequestIdRequest
                    {
                        Token   = Framework.AuthenticationToken,
                        RequestId = requestId
                    });

        /// <summary>
        /// requestIds is placed in the request exactly as given. This method does not check it for
        /// null, empty or repeated entries, so for example {4, 4, 9} is sent unchanged.
        /// </summary>
        public async Task<AdditionalFieldService.GetListByMultipleRequestIdsResponse> GetListByMultipleRequestIdsAsync(int[] requestIds)
        => await Framework.CallRestFunctionAsync<AdditionalFieldService.GetListByMultipleRequestIdsResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByMultipleRequestIds),
                    new AdditionalFieldService.GetListByMultipleRequestIdsRequest
                    {
                        Token      = Framework.AuthenticationToken,
                        RequestIds = requestIds
                    });

        /// <summary>
        /// Both arrays are sent side by side as RequestIds and FormBlockIds. Their lengths are not
        /// compared here and neither array is checked, so how the two lists combine is decided by
        /// the remote function.
        /// </summary>
        public async Task<AdditionalFieldService.GetListByMultipleRequestIdsAndFormBlockIdsResponse> GetListByMultipleRequestIdsAndFormBlockIdsAsync(int[] requestIds, int[] formBlockIds)
        => await Framework.CallRestFunctionAsync<AdditionalFieldService.GetListByMultipleRequestIdsAndFormBlockIdsResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByMultipleRequestIdsAndFormBlockIds),
                    new AdditionalFieldService.GetListByMultipleRequestIdsAndFormBlockIdsRequest
                    {
                        Token        = Framework.AuthenticationToken,
                        RequestIds   = requestIds,
                        FormBlockIds = formBlockIds
                    });

        // ReSharper disable once InconsistentNaming
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// The constructor is internal, so only code within this assembly can create this wrapper,
        /// and that code must supply the framework.
        /// </summary>
        internal RestAdditionalField(RestCoreFramework framework)
        {
            // Failing here with ArgumentNullException keeps every later call from reading a null
            // Framework.
            if (framework == null)
                throw new System.ArgumentNullException(nameof(framework));

            // This is the only assignment of the privately set Framework in this class, so all
            // calls share this one instance and its token.
            Framework = framework;
        }

        /// <summary>
        /// This is the blocking counterpart of GetByIdAsync. It builds the same GetByIdRequest and
        /// returns the response rather than a task.
        /// </summary>
        public AdditionalFieldService.GetByIdResponse GetById(int id)
        => Framework.CallRestFunction<AdditionalFieldService.GetByIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetById),
                new AdditionalFieldService.GetByIdRequest
                {
                    Token             = Framework.AuthenticationToken,
                    AdditionalFieldId = id
                });

        /// <summary>
        /// Like GetListAsync, this sends only the token under the remote name "GetList".
        /// </summary>
        public AdditionalFieldService.GetListResponse GetList()
        => Framework.CallRestFunction<AdditionalFieldService.GetListResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetList),
                new AdditionalFieldService.GetListRequest
                {
                    Token = Framework.AuthenticationToken
                });

        /// <summary>
        /// The OrderId request matches the async form. Exceptions from the framework call propagate
        /// straight to the caller instead of through a task.
        /// </summary>
        public AdditionalFieldService.GetListByOrderIdResponse GetListByOrderId(int orderId)
        => Framework.CallRestFunction<AdditionalFieldService.GetListByOrderIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByOrderId),
                new AdditionalFieldService.GetListByOrderIdRequest
                {
                    Token   = Framework.AuthenticationToken,
                    OrderId = orderId
                });

        /// <summary>
        /// RequestId is sent under the remote name "GetListByRequestId". For several ids,
        /// GetListByMultipleRequestIds does the work in one call.
        /// </summary>
        public AdditionalFieldService.GetListByRequestIdResponse GetListByRequestId(int requestId)
        => Framework.CallRestFunction<AdditionalFieldService.GetListByRequestIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByRequestId),
                new AdditionalFieldService.GetListByRequestIdRequest
                {
                    Token   = Framework.AuthenticationToken,
                    RequestId = requestId
                });

        /// <summary>
        /// The array is sent unchanged as RequestIds. The form-block filter is added only by
        /// GetListByMultipleRequestIdsAndFormBlockIds below.
        /// </summary>
        public AdditionalFieldService.GetListByMultipleRequestIdsResponse GetListByMultipleRequestIds(int[] requestIds)
        => Framework.CallRestFunction<AdditionalFieldService.GetListByMultipleRequestIdsResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByMultipleRequestIds),
                new AdditionalFieldService.GetListByMultipleRequestIdsRequest
                {
                    Token      = Framework.AuthenticationToken,
                    RequestIds = requestIds
                });

        /// <inheritdoc />
        public AdditionalFieldService.GetListByMultipleRequestIdsAndFormBlockIdsResponse GetListByMultipleRequestIdsAndFormBlockIds(int[] requestIds, int[] formBlockIds)
        => Framework.CallRestFunction<AdditionalFieldService.GetListByMultipleRequestIdsAndFormBlockIdsResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByMultipleRequestIdsAndFormBlockIds),
                new AdditionalFieldService.GetListByMultipleRequestIdsAndFormBlockIdsRequest
                {
                    Token        = Framework.AuthenticationToken,
                    RequestIds   = requestIds,
                    FormBlockIds = formBlockIds
                });
    }
}
