using System.Threading.Tasks;
using fenlaNex.Core.Service.V1.FormBlock;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestFormBlock : Api.IFormBlock
    {
        /// <summary>
        /// Controller segment for the form block calls; it must match the server controller name.
        /// </summary>
        private const string RemoteControllerName = "FormBlock";

        /// <summary>
        /// Create a FormBlock using a template
        /// </summary>
        /// <returns name="CreateByTemplateResponse">Respond, including success/failure and creation results</returns>
        /// <param name="formBlock">Template form block</param>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.FormBlockInfo formBlock)
        {
            // The template is the FormBlockInfo shape that GetById returns, so a block that has
            // been read can be used to create a new one.
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlock = formBlock
                });
        }

        /// <summary>
        /// Gets a formBlock by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested formBlock information</returns>
        /// <param name="id">Target id</param>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // Returns the FormBlockInfo shape that CreateByTemplate accepts.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockId = id
                });
        }

        /// <summary>
        /// Gets a list of formBlocks by FormId
        /// </summary>
        /// <returns name="GetListByFormIdResponse">Response, including success/failure and requested formBlocks information</returns>
        /// <param name="formId">Form id</param>
        public async Task<GetListByFormIdResponse> GetListByFormIdAsync(int formId)
        {
            // Gets the blocks of a single form; for several forms use GetListByMultipleFormIds,
            // which needs only one round trip.
            return await Framework.CallRestFunctionAsync<GetListByFormIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByFormId", new GetListByFormIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormId = formId
                });
        }

        /// <summary>
        /// Gets a list of formBlocks by multiple FormIds
        /// </summary>
        /// <returns name="GetListByMultipleFormIdsResponse">Response, including success/failure and requested formBlocks information</returns>
        /// <param name="formIds">Form identifiers</param>
        public async Task<GetListByMultipleFormIdsResponse> GetListByMultipleFormIdsAsync(int[] formIds)
        {
            // The form id array is sent as given; a null or empty array and any duplicates are
            // left to the service.
            return await Framework.CallRestFunctionAsync<GetListByMultipleFormIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleFormIds", new GetListByMultipleFormIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormIds = formIds
                });
        }

        /// <summary>
        /// Gets a list of formBlocks by RequestId
        /// </summary>
        /// <returns name="GetListByRequestIdResponse">Response, including success/failure and requested formBlocks information</returns>
        /// <param name="requestId">RequestId id</param>
        public async Task<GetListByRequestIdResponse> GetListByRequestIdAsync(int requestId)
        {
            // Filters blocks by request id rather than form id; the id is sent unchecked.
            return await Framework.CallRestFunctionAsync<GetListByRequestIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByRequestId", new GetListByRequestIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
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
        internal RestFormBlock(RestCoreFramework framework)
        {
            // Rejecting null here means the call methods can rely on Framework being set.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Create a FormBlock using a template
        /// </summary>
        /// <returns name="CreateByTemplateResponse">Respond, including success/failure and creation results</returns>
        /// <param name="formBlock">Template form block</param>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.FormBlockInfo formBlock)
        {
            // Blocking counterpart of CreateByTemplateAsync with the same request.
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlock = formBlock
                });
        }

        /// <summary>
        /// Gets a formBlock by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested formBlock information</returns>
        /// <param name="id">Target id</param>
        public GetByIdResponse GetById(int id)
        {
            // Blocking counterpart of GetByIdAsync with the same request.
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockId = id
                });
        }

        /// <summary>
        /// Gets a list of formBlocks by FormId
        /// </summary>
        /// <returns name="GetListByFormIdResponse">Response, including success/failure and requested formBlocks information</returns>
        /// <param name="formId">Form id</param>
        public GetListByFormIdResponse GetListByFormId(int formId)
        {
            // Blocking counterpart of GetListByFormIdAsync with the same request.
            return Framework.CallRestFunction<GetListByFormIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByFormId", new GetListByFormIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormId = formId
                });
        }

        /// <summary>
        /// Gets a list of formBlocks by multiple FormIds
        /// </summary>
        /// <returns name="GetListByMultipleFormIdsResponse">Response, including success/failure and requested formBlocks information</returns>
        /// <param name="formIds">Form identifiers</param>
        public GetListByMultipleFormIdsResponse GetListByMultipleFormIds(int[] formIds)
        {
            // Blocking counterpart of GetListByMultipleFormIdsAsync; the array is sent unchanged.
            return Framework.CallRestFunction<GetListByMultipleFormIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleFormIds", new GetListByMultipleFormIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormIds = formIds
                });
        }

        /// <summary>
        /// Gets a list of formBlocks by RequestId
        /// </summary>
        /// <returns name="GetListByRequestIdResponse">Response, including success/failure and requested formBlocks information</returns>
        /// <param name="requestId">RequestId id</param>
        public GetListByRequestIdResponse GetListByRequestId(int requestId)
        {
            // Blocking counterpart of GetListByRequestIdAsync with the same request.
            return Framework.CallRestFunction<GetListByRequestIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByRequestId", new GetListByRequestIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
                });
        }
    }
}
