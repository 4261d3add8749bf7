/*
 * Forwards each localization and localization-position operation to the remote "Localization"
 * controller over REST and adds no logic of its own. Each public method builds a typed request
 * object and stamps it with the framework's current authentication token. It then hands that
 * request to RestCoreFramework together with the Service implementation type, the v1Production
 * version, the controller name and an action name, and returns the typed response as received. The
 * methods come in pairs: an async variant that awaits CallRestFunctionAsync and a blocking variant
 * that calls CallRestFunction, and both send the same action name and request shape. The only
 * state is the framework reference passed once to the internal constructor.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Localization;
using System;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// REST-implementation of the Localization class
    /// </summary>
    public class RestLocalization : ILocalization
    {
        /// <summary>
        /// Stores the name of the controller, served on the remote
        /// </summary>
        private const string RemoteControllerName = "Localization";

        /// <inheritdoc />
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.LocalizationInfo localization)
        {
            // The action string, not the C# method name, selects the remote endpoint. Renaming
            // this method leaves the call unchanged, but editing "CreateByTemplate" here without
            // editing the blocking CreateByTemplate below makes the two variants reach different
            // endpoints. The whole LocalizationInfo is sent as the template, and nothing in this
            // class checks it before it goes into the request.
            var result = await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Localization = localization
                });

            // The response is returned without inspection, so any status or error it carries has
            // to be read by the caller.
            return result;
        }

        /// <inheritdoc />
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // For example, GetByIdAsync(42) sends a GetByIdRequest with LocalizationId 42 and the
            // current token to the "GetById" action of the "Localization" controller. The token is
            // read from Framework on every call rather than stored at construction, so a token set
            // on the framework later is still picked up.
            var result = await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LocalizationId = id
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.LocalizationInfo localization)
        {
            // Update carries the full LocalizationInfo rather than a separate id parameter, so the
            // record to change is identified only by what that object holds.
            var result = await Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "UpdateById",
                new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Localization = localization
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<DeleteByIdResponse> DeleteByIdAsync(GetByIdResponse.LocalizationInfo localization)
        {
            // Unlike GetByIdAsync, which takes an int, deletion takes a whole LocalizationInfo. A
            // caller must therefore supply such an object, for instance one returned by GetById,
            // even though only deletion is requested.
            var result = await Framework.CallRestFunctionAsync<DeleteByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "DeleteById",
                new DeleteByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Localization = localization
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int id)
        {
            // The parameter is named id but is placed in LaboratoryId, so it must be a
            // laboratory's id and not a localization's.
            var result = await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetListByLaboratoryId",
                new GetListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetPositionByIdResponse> GetPositionByIdAsync(int id)
        {
            // Position lookups use the request field LocalizationPositionId, while
            // GetPositionsByLocalizationIdAsync further down sends LocalizationId. Passing a
            // localization id here, or a position id there, sends the wrong key to the server.
            var result = await Framework.CallRestFunctionAsync<GetPositionByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetPositionById",
                new GetPositionByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LocalizationPositionId = id
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<UpdatePositionByIdResponse> UpdatePositionByIdAsync(GetPositionByIdResponse.PositionInfo position)
        {
            // Position update, delete and create-by-template all take
            // GetPositionByIdResponse.PositionInfo, the same type that GetPositionById returns, so
            // a fetched position can be edited and passed straight back.
            var result = await Framework.CallRestFunctionAsync<UpdatePositionByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "UpdatePositionById",
                new UpdatePositionByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Position = position
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<DeletePositionByIdResponse> DeletePositionByIdAsync(GetPositionByIdResponse.PositionInfo position)
        {
            // The full PositionInfo is sent, not just its id, in the same way that DeleteByIdAsync
            // sends a whole LocalizationInfo.
            var result = await Framework.CallRestFunctionAsync<DeletePositionByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "DeletePositionById",
                new DeletePositionByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Position = position
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetPositionsByLocalizationIdResponse> GetPositionsByLocalizationIdAsync(int id)
        {
            // This takes the parent localization's id and lists its positions, in contrast to
            // GetPositionByIdAsync, which takes the id of a single position.
            var result = await Framework.CallRestFunctionAsync<GetPositionsByLocalizationIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetPositionsByLocalizationId",
                new GetPositionsByLocalizationIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LocalizationId = id
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<CreatePositionByTemplateResponse> CreatePositionByTemplateAsync(GetPositionByIdResponse.PositionInfo position)
        {
            // The position passed in serves as the template, and it goes into the request
            // untouched.
            var result = await Framework.CallRestFunctionAsync<CreatePositionByTemplateResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "CreatePositionByTemplate",
                new CreatePositionByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Position = position
                });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetByIdentResponse> GetByIdentAsync(int laboratoryId, string ident)
        {
            // This is the only call in the class with two inputs. Both the laboratory id and the
            // ident string are copied into the request without validation, so a null or empty
            // ident is forwarded as it is.
            var result = await Framework.CallRestFunctionAsync<GetByIdentResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetByIdent",
                new GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    Ident = ident
                });

            return result;
        }

        /// <summary>
        /// Get the Framework associated with this object instance
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Create a new RestLocalization by providing a framework
        /// </summary>
        internal RestLocalization(RestCoreFramework framework)
        {
            // Rejecting null here lets every method use Framework without its own check. The
            // property has a private setter and is assigned only below, so it cannot become null
            // afterwards. Because the constructor is internal, code outside this assembly cannot
            // create instances with new.
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            Framework = framework;
        }

        /// <inheritdoc />
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.LocalizationInfo localization)
        {
            // The blocking variants repeat the async ones field for field but call
            // CallRestFunction, which returns the response directly instead of a Task. Any change
            // to an action name or request field has to be made in both halves of the class.
            var result = Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Localization = localization
                });

            return result;
        }

        /// <inheritdoc />
        public GetByIdResponse GetById(int id)
        {
            // The same GetByIdRequest with LocalizationId as in GetByIdAsync.
            var result = Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LocalizationId = id
                });

            return result;
        }

        /// <inheritdoc />
        public UpdateByIdResponse UpdateById(GetByIdResponse.LocalizationInfo localization)
        {
            // The same request as UpdateByIdAsync; the whole LocalizationInfo identifies the
            // record.
            var result = Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "UpdateById",
                new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Localization = localization
                });

            return result;
        }

        /// <inheritdoc />
        public DeleteByIdResponse DeleteById(GetByIdResponse.LocalizationInfo localization)
        {
            // As in the async form, deletion sends the full LocalizationInfo rather than an id.
            var result = Framework.CallRestFunction<DeleteByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "DeleteById",
                new DeleteByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Localization = localization
                });

            return result;
        }

        /// <inheritdoc />
        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int id)
        {
            // The value of id is sent as LaboratoryId.
            var result = Framework.CallRestFunction<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetListByLaboratoryId",
                new GetListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });

            return result;
        }
        
        /// <inheritdoc />
        public GetPositionByIdResponse GetPositionById(int id)
        {
            // The position id goes into LocalizationPositionId, not LocalizationId.
            var result = Framework.CallRestFunction<GetPositionByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetPositionById",
                new GetPositionByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LocalizationPositionId = id
                });

            return result;
        }
        
        /// <inheritdoc />
        public UpdatePositionByIdResponse UpdatePositionById(GetPositionByIdResponse.PositionInfo position)
        {
            // The edited PositionInfo is sent as a whole.
            var result = Framework.CallRestFunction<UpdatePositionByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "UpdatePositionById",
                new UpdatePositionByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Position = position
                });

            return result;
        }
        
        /// <inheritdoc />
        public DeletePositionByIdResponse DeletePositionById(GetPositionByIdResponse.PositionInfo position)
        {
            // This sends the whole PositionInfo, matching DeletePositionByIdAsync.
            var result = Framework.CallRestFunction<DeletePositionByIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "DeletePositionById",
                new DeletePositionByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Position = position
                });

            return result;
        }
        
        /// <inheritdoc />
        public GetPositionsByLocalizationIdResponse GetPositionsByLocalizationId(int id)
        {
            // Here the id is the parent localization's and is sent as LocalizationId.
            var result = Framework.CallRestFunction<GetPositionsByLocalizationIdResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetPositionsByLocalizationId",
                new GetPositionsByLocalizationIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LocalizationId = id
                });

            return result;
        }
        
        /// <inheritdoc />
        public CreatePositionByTemplateResponse CreatePositionByTemplate(GetPositionByIdResponse.PositionInfo position)
        {
            // The template position is forwarded without change.
            var result = Framework.CallRestFunction<CreatePositionByTemplateResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "CreatePositionByTemplate",
                new CreatePositionByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Position = position
                });

            return result;
        }

        /// <inheritdoc />
        public GetByIdentResponse GetByIdent(int laboratoryId, string ident)
        {
            // The laboratory id and ident are both passed through unchecked, exactly as in
            // GetByIdentAsync.
            var result = Framework.CallRestFunction<GetByIdentResponse>(RemoteImplementationType.Service,
                ServiceVersion.v1Production,
                RemoteControllerName,
                "GetByIdent",
                new GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    Ident = ident
                });

            // The response is returned as received, like every other method here.
            return result;
        }
    }
}
