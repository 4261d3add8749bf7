/*
 * Gives client code one method pair per request-directory operation, each of which passes a
 * request to the shared RestCoreFramework instead of doing the work locally. Every method builds a
 * request object from its arguments plus the framework's current AuthenticationToken. It then
 * calls CallRestFunctionAsync or CallRestFunction with RemoteImplementationType.Service, the
 * literal 1, the controller name "RequestDirectory" and an action name, and returns whatever
 * response that call produces. The async and sync members form matching pairs with the same action
 * strings and request fields. The framework passed to the constructor is the only state they
 * share.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.RequestDirectory;
using Newtonsoft.Json;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Implements IRequestDirectory by delegation only: there are no fields besides the framework
    /// reference, so an instance holds no per-call state and can be reused for any number of calls.
    /// </summary>
    public class RestRequestDirectory : IRequestDirectory
    {
        #region Constants

        /// <summary>
        /// Sent as the controller argument by every method in this class, so changing it redirects
        /// all twenty calls at once, both async and sync.
        /// </summary>
        private const string RemoteControllerName = "RequestDirectory";

        #endregion

        #region Methods

        /// <summary>
        /// Sends the "GetDirectoriesByLaboratoryId" action with only the laboratory id and token,
        /// and awaits the framework's typed response without inspecting or changing it.
        /// </summary>
        public async Task<GetDirectoriesByLaboratoryIdResponse> GetDirectoriesByLaboratoryIdAsync(int laboratoryId)
        {
            // The token is read from Framework.AuthenticationToken each time a request is built,
            // not captured at construction, so a token replaced on the framework is used from the
            // next call on.
            return await Framework.CallRestFunctionAsync<GetDirectoriesByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetDirectoriesByLaboratoryId", new GetDirectoriesByLaboratoryIdRequest()
            {
                Token = Framework.AuthenticationToken,
                LaboratoryId = laboratoryId
            });
        }

        /// <summary>
        /// Lists the requests in one directory by sending its id as RequestDirectoryId under the
        /// "GetRequestsByRequestDirectoryId" action.
        /// </summary>
        public async Task<GetRequestsByRequestDirectoryIdResponse> GetRequestsByRequestDirectoryIdAsync(int requestDirectoryId)
        {
            return await Framework.CallRestFunctionAsync<GetRequestsByRequestDirectoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetRequestsByRequestDirectoryId", new GetRequestsByRequestDirectoryIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId
            });
        }

        /// <summary>
        /// Passes name through unchanged, including null or empty values; any check on it is left
        /// to whatever handles the "Create" action.
        /// </summary>
        public async Task<CreateResponse> CreateAsync(int laboratoryId, string name)
        {
            return await Framework.CallRestFunctionAsync<CreateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "Create", new CreateRequest()
            {
                Token = Framework.AuthenticationToken,
                LaboratoryId = laboratoryId,
                Name = name
            });
        }

        /// <summary>
        /// Sends "DeleteById" with the directory id; this method does no existence check, so the
        /// outcome for an unknown id depends on the returned DeleteByIdResponse.
        /// </summary>
        public async Task<DeleteByIdResponse> DeleteByIdAsync(int requestDirectoryId)
        {
            return await Framework.CallRestFunctionAsync<DeleteByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new DeleteByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId
            });
        }

        /// <summary>
        /// The parameter is called id, but it is placed in the request's RequestDirectoryId field,
        /// the same field that DeleteByIdAsync and GetRequestsByRequestDirectoryIdAsync fill.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = id
            });
        }

        /// <summary>
        /// Takes the info type nested in GetByIdResponse, so an object obtained from GetByIdAsync
        /// can be edited and sent back whole under the "UpdateById" action.
        /// </summary>
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.RequestDirectoryInfo requestDirectory)
        {
            return await Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectory = requestDirectory
            });
        }

        /// <summary>
        /// The whole requestId array goes into a single request, so adding several requests to a
        /// directory costs one call rather than one per id.
        /// </summary>
        public async Task<AddRequestsByIdResponse> AddRequestsByIdAsync(int requestDirectoryId, int[] requestId)
        {
            return await Framework.CallRestFunctionAsync<AddRequestsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "AddRequestsById", new AddRequestsByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId,
                RequestId = requestId
            });
        }

        /// <summary>
        /// Mirror of AddRequestsByIdAsync with the action "RemoveRequestsById" and the same two
        /// fields.
        /// </summary>
        public async Task<RemoveRequestsByIdResponse> RemoveRequestsByIdAsync(int requestDirectoryId, int[] requestId)
        {
            return await Framework.CallRestFunctionAsync<RemoveRequestsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "RemoveRequestsById", new RemoveRequestsByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId,
                RequestId = requestId
            });
        }

        /// <summary>
        /// Reverse lookup: given one request id, asks for the directories that hold it.
        /// </summary>
        public async Task<GetDirectoriesByRequestIdResponse> GetDirectoriesByRequestIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<GetDirectoriesByRequestIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetDirectoriesByRequestId", new GetDirectoriesByRequestIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestId = requestId
            });
        }

        /// <summary>
        /// searchTerm defaults to null and is sent as is, so callers that omit it send a null
        /// SearchTerm; note that the id argument fills ContainerId, not a directory id.
        /// </summary>
        public async Task<GetAvailableRequestsByContainerIdResponse> GetAvailableRequestsByContainerIdAsync(int id, string searchTerm = null)
        {
            return await Framework.CallRestFunctionAsync<GetAvailableRequestsByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetAvailableRequestsByContainerId", new GetAvailableRequestsByContainerIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ContainerId = id,
                SearchTerm = searchTerm
            });
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in the constructor and checked there for null, so within this class every
        /// method can dereference it without a further check.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal, so instances can only be created from inside this assembly, with the framework
        /// they will call through.
        /// </summary>
        internal RestRequestDirectory(RestCoreFramework framework)
        {
            // Fails fast with ArgumentNullException so that a missing framework surfaces here
            // rather than as a NullReferenceException on the first method call.
            if (framework == null)
                throw new ArgumentNullException("framework");

            Framework = framework;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Blocking counterpart of GetDirectoriesByLaboratoryIdAsync; it uses CallRestFunction with
        /// identical arguments, so any change to an action name or field must be made in both
        /// members.
        /// </summary>
        public GetDirectoriesByLaboratoryIdResponse GetDirectoriesByLaboratoryId(int laboratoryId)
        {
            return Framework.CallRestFunction<GetDirectoriesByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetDirectoriesByLaboratoryId", new GetDirectoriesByLaboratoryIdRequest()
            {
                Token = Framework.AuthenticationToken,
                LaboratoryId = laboratoryId
            });
        }
        

        public GetRequestsByRequestDirectoryIdResponse GetRequestsByRequestDirectoryId(int requestDirectoryId)
        {
            return Framework.CallRestFunction<GetRequestsByRequestDirectoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetRequestsByRequestDirectoryId", new GetRequestsByRequestDirectoryIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId
            });
        }
        

        /// <summary>
        /// Sync twin of CreateAsync; name goes through unchecked here as well.
        /// </summary>
        public CreateResponse Create(int laboratoryId, string name)
        {
            return Framework.CallRestFunction<CreateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "Create", new CreateRequest()
            {
                Token = Framework.AuthenticationToken,
                LaboratoryId = laboratoryId,
                Name = name
            });
        }
        

        public DeleteByIdResponse DeleteById(int requestDirectoryId)
        {
            return Framework.CallRestFunction<DeleteByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new DeleteByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId
            });
        }
        

        /// <summary>
        /// As in GetByIdAsync, id is sent as RequestDirectoryId.
        /// </summary>
        public GetByIdResponse GetById(int id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = id
            });
        }
        

        public UpdateByIdResponse UpdateById(GetByIdResponse.RequestDirectoryInfo requestDirectory)
        {
            return Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectory = requestDirectory
            });
        }

        /// <summary>
        /// Sends the full requestId array in one blocking call, matching AddRequestsByIdAsync.
        /// </summary>
        public AddRequestsByIdResponse AddRequestsById(int requestDirectoryId, int[] requestId)
        {
            return Framework.CallRestFunction<AddRequestsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "AddRequestsById", new AddRequestsByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId,
                RequestId = requestId
            });
        }

        public RemoveRequestsByIdResponse RemoveRequestsById(int requestDirectoryId, int[] requestId)
        {
            return Framework.CallRestFunction<RemoveRequestsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "RemoveRequestsById", new RemoveRequestsByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestDirectoryId = requestDirectoryId,
                RequestId = requestId
            });
        }

        public GetDirectoriesByRequestIdResponse GetDirectoriesByRequestId(int requestId)
        {
            return Framework.CallRestFunction<GetDirectoriesByRequestIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetDirectoriesByRequestId", new GetDirectoriesByRequestIdRequest()
            {
                Token = Framework.AuthenticationToken,
                RequestId = requestId
            });
        }

        /// <summary>
        /// Sync twin of GetAvailableRequestsByContainerIdAsync, with the same null default for
        /// searchTerm and the same id-to-ContainerId mapping.
        /// </summary>
        public GetAvailableRequestsByContainerIdResponse GetAvailableRequestsByContainerId(int id, string searchTerm = null)
        {
            return Framework.CallRestFunction<GetAvailableRequestsByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetAvailableRequestsByContainerId", new GetAvailableRequestsByContainerIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ContainerId = id,
                SearchTerm = searchTerm
            });
        }

        #endregion
    }
}
