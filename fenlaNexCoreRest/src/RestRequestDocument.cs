/*
 * Relays request-document lookups to a remote controller named "RequestDocument" through the
 * RestCoreFramework injected at construction. Records can be fetched by their own id, or listed by
 * document id, by one request id, or by several request ids at once. The async methods come before
 * the constructor and the blocking ones follow in the SINGLE CALL region. Each pair builds an
 * identical request and names the remote function with nameof of the blocking method. The token is
 * read from the shared framework on every call rather than stored in this object.
 */
using System.Threading.Tasks;
using RequestDocumentService = fenlaNex.Core.Service.V1.RequestDocument;

namespace fenlaNex.Core.Rest
{
    /// <inheritdoc />
    public class RestRequestDocument : Api.IRequestDocument
    {
        // ReSharper disable once InconsistentNaming
        private const string RemoteControllerName = "RequestDocument";

        /// <summary>
        /// nameof(GetById) gives "GetById", so this async call and the blocking GetById reach the
        /// same remote function. The id travels as RequestDocumentId.
        /// </summary>
        public async Task<RequestDocumentService.GetByIdResponse> GetByIdAsync(int id)
        => await Framework.CallRestFunctionAsync<RequestDocumentService.GetByIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetById),
                    new RequestDocumentService.GetByIdRequest
                    {
                        Token             = Framework.AuthenticationToken,
                        RequestDocumentId = id
                    });

        /// <summary>
        /// Lists by document id: documentId becomes DocumentId. This is the one filter in this
        /// class that is keyed by document rather than by request.
        /// </summary>
        public async Task<RequestDocumentService.GetListByDocumentIdResponse> GetListByDocumentIdAsync(int documentId)
        => await Framework.CallRestFunctionAsync<RequestDocumentService.GetListByDocumentIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByDocumentId),
                    new RequestDocumentService.GetListByDocumentIdRequest
                    {
                        Token      = Framework.AuthenticationToken,
                        DocumentId = documentId
                    });

        /// <summary>
        /// This variant takes a single request id, sent as RequestId. For several ids,
        /// GetListByMultipleRequestIdsAsync uses one framework call instead of many.
        /// </summary>
        public async Task<RequestDocumentService.GetListByRequestIdResponse> GetListByRequestIdAsync(int requestId)
        => await Framework.CallRestFunctionAsync<RequestDocumentService.GetListByRequestIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByRequestId),
                    new RequestDocumentService.GetListByRequestIdRequest
                    {
                        Token     = Framework.AuthenticationToken,
                        RequestId = requestId
                    });

        /// <summary>
        /// requestIds is sent exactly as given. This method does not check it for null, empty or
        /// repeated ids.
        /// </summary>
        public async Task<RequestDocumentService.GetListByMultipleRequestIdsResponse> GetListByMultipleRequestIdsAsync(
            int[] requestIds)
        => await Framework.CallRestFunctionAsync<RequestDocumentService.GetListByMultipleRequestIdsResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByMultipleRequestIds),
                    new RequestDocumentService.GetListByMultipleRequestIdsRequest
                    {
                        Token      = Framework.AuthenticationToken,
                        RequestIds = requestIds
                    });

        #region CONSTRUCTOR

        // ReSharper disable once InconsistentNaming
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// The constructor is internal, so only code inside this assembly can create the wrapper,
        /// and it must pass the framework used by every call.
        /// </summary>
        internal RestRequestDocument(RestCoreFramework framework)
        {
            // Throwing ArgumentNullException here makes a missing framework fail at construction,
            // before any call reads Framework.
            if (framework == null)
                throw new System.ArgumentNullException(nameof(framework));

            // Framework is privately settable and assigned only here, so all calls share this
            // instance and read its current token.
            Framework = framework;
        }

        #endregion

        #region SINGLE CALL

        /// <summary>
        /// This is the blocking counterpart of GetByIdAsync. It sends the same request and returns
        /// the response directly, with exceptions reaching the caller immediately.
        /// </summary>
        public RequestDocumentService.GetByIdResponse GetById(int id)
        => Framework.CallRestFunction<RequestDocumentService.GetByIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetById),
                new RequestDocumentService.GetByIdRequest
                {
                    Token             = Framework.AuthenticationToken,
                    RequestDocumentId = id
                });

        /// <summary>
        /// This sends the same DocumentId request as GetListByDocumentIdAsync, under the remote
        /// name "GetListByDocumentId".
        /// </summary>
        public RequestDocumentService.GetListByDocumentIdResponse GetListByDocumentId(int documentId)
        => Framework.CallRestFunction<RequestDocumentService.GetListByDocumentIdResponse>(
            RemoteImplementationType.Service,
            RemoteApiLevelType.v1,
            RemoteControllerName,
            nameof(GetListByDocumentId),
            new RequestDocumentService.GetListByDocumentIdRequest
            {
                Token      = Framework.AuthenticationToken,
                DocumentId = documentId
            });

        /// <summary>
        /// This sends the same RequestId request as the async form. When several ids are needed,
        /// GetListByMultipleRequestIds makes a single call.
        /// </summary>
        public RequestDocumentService.GetListByRequestIdResponse GetListByRequestId(int requestId)
        => Framework.CallRestFunction<RequestDocumentService.GetListByRequestIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByRequestId),
                new RequestDocumentService.GetListByRequestIdRequest
                {
                    Token     = Framework.AuthenticationToken,
                    RequestId = requestId
                });

        /// <summary>
        /// The array is passed unchanged as RequestIds, exactly as in
        /// GetListByMultipleRequestIdsAsync, with no checks in this method.
        /// </summary>
        public RequestDocumentService.GetListByMultipleRequestIdsResponse GetListByMultipleRequestIds(int[] requestIds)
        => Framework.CallRestFunction<RequestDocumentService.GetListByMultipleRequestIdsResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByMultipleRequestIds),
                new RequestDocumentService.GetListByMultipleRequestIdsRequest
                {
                    Token      = Framework.AuthenticationToken,
                    RequestIds = requestIds
                });

        #endregion
    }
}
