/*
 * Forwards material operations to the remote "Material" controller over REST and adds no logic of
 * its own. Each method fills a typed request with the framework's current authentication token and
 * its own arguments. It then calls RestCoreFramework with the Service implementation type,
 * v1Production, the controller name and an action string, and returns the typed response
 * unchanged. Async and blocking variants share the same action names and request shapes, and both
 * use the framework reference set once by the internal constructor.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Material;
using System;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// REST-implementation of the Material class
    /// </summary>
    public class RestMaterial : IMaterial
    {
        /// <summary>
        /// Stores the name of the controller, served on the remote
        /// </summary>
        private const string RemoteControllerName = "Material";

        /// <inheritdoc />
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.MaterialInfo material)
        {
            // The action string "CreateByTemplate" is what the remote dispatches on. It has to
            // match the string in the blocking CreateByTemplate below, or the two variants reach
            // different endpoints.
            var result = await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Material = material
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // For example, GetByIdAsync(7) sends a GetByIdRequest with MaterialId 7 and the token
            // to the "GetById" action of the "Material" controller. The token is read at call
            // time, not stored at construction.
            var result = await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    MaterialId = id
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetByIdentResponse> GetByIdentAsync(int laboratoryId, string materialIdent)
        {
            // A material is looked up by its ident within a laboratory. The laboratory id and the
            // ident string both go into the request unchecked, so a null or empty ident is
            // forwarded as it is.
            var result = await Framework.CallRestFunctionAsync<GetByIdentResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetByIdent",
                new GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    MaterialIdent = materialIdent
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.MaterialInfo material)
        {
            // Update sends the whole MaterialInfo with no separate id parameter, so the target
            // record is named only by data inside that object.
            var result = await Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "UpdateById",
                new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Material = material
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetListByMultipleRequestIdsResponse> GetListByMultipleRequestIdsAsync(int[] requestIds)
        {
            // The array reference is placed in the request as it is, with no null, empty or
            // duplicate check here. Whatever the caller passes, including null or an array with
            // repeated ids, reaches the serializer unchanged.
            var result = await Framework.CallRestFunctionAsync<GetListByMultipleRequestIdsResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetListByMultipleRequestIds",
                new GetListByMultipleRequestIdsRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestIds = requestIds
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId)
        {
            // This sends laboratoryId in a single call and returns the response unexamined.
            var result = await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetListByLaboratoryId",
                new GetListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });

            return result;
        }

        /// <summary>
        /// Get the Framework associated with this object instance
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Create a new RestMaterial by providing a framework
        /// </summary>
        internal RestMaterial(RestCoreFramework framework)
        {
            // Rejecting null here lets every method dereference Framework freely. The property's
            // setter is private and is assigned only in this constructor, so it stays non-null for
            // the life of the object.
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            Framework = framework;
        }

        /// <inheritdoc />
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.MaterialInfo material)
        {
            // The blocking half mirrors the async half field for field but uses CallRestFunction,
            // which returns the response directly. Edits to action names or request fields must be
            // made in both halves.
            var result = Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Material = material
                });

            return result;
        }

        /// <inheritdoc />
        public GetByIdResponse GetById(int id)
        {
            // The same GetByIdRequest with MaterialId as in GetByIdAsync.
            var result = Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    MaterialId = id
                });

            return result;
        }

        /// <inheritdoc />
        public GetByIdentResponse GetByIdent(int laboratoryId, string materialIdent)
        {
            // This passes laboratoryId and materialIdent through unvalidated, like
            // GetByIdentAsync.
            var result = Framework.CallRestFunction<GetByIdentResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetByIdent",
                new GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    MaterialIdent = materialIdent
                });

            return result;
        }

        /// <inheritdoc />
        public UpdateByIdResponse UpdateById(GetByIdResponse.MaterialInfo material)
        {
            // The full MaterialInfo identifies the record to update.
            var result = Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "UpdateById",
                new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Material = material
                });

            return result;
        }

        /// <inheritdoc />
        public GetListByMultipleRequestIdsResponse GetListByMultipleRequestIds(int[] requestIds)
        {
            // The requestIds array is forwarded without checks, the same as in the async form.
            var result = Framework.CallRestFunction<GetListByMultipleRequestIdsResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetListByMultipleRequestIds",
                new GetListByMultipleRequestIdsRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestIds = requestIds
                });

            return result;
        }

        /// <inheritdoc />
        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            // The laboratory id is sent as LaboratoryId.
            var result = Framework.CallRestFunction<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetListByLaboratoryId",
                new GetListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });

            // The response goes back to the caller as received.
            return result;
        }
    }
}
