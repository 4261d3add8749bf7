using System.Threading.Tasks;
using fenlaNex.Core.Service.V1.FormBlockItem;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestFormBlockItem : Api.IFormBlockItem
    {
        /// <summary>
        /// Controller segment for the form block item calls; it must match the server controller
        /// name.
        /// </summary>
        private const string RemoteControllerName = "FormBlockItem";

        /// <summary>
        /// Create a FormBlockItem using a template
        /// </summary>
        /// <returns name="CreateByTemplateResponse">Respond, including success/failure and creation results</returns>
        /// <param name="formBlockItemTemplate">Template form block item</param>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.FormBlockItemInfo formBlockItemTemplate)
        {
            // The template is the FormBlockItemInfo shape that GetById returns; the request field
            // is named FormBlockItem, not Template.
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockItem = formBlockItemTemplate
                });
        }

        /// <summary>
        /// Gets a formBlockItem by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested formBlockItem information</returns>
        /// <param name="id">Target id</param>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // Returns the FormBlockItemInfo shape that CreateByTemplate accepts.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockItemId = id
                });
        }

        /// <summary>
        /// Gets a list of FormBlockItems by FormBlockId
        /// </summary>
        /// <returns name="GetListByFormBlockIdResponse">Response, including success/failure and requested FormBlockItems information</returns>
        /// <param name="formBlockId">Form Block id</param>
        public async Task<GetListByFormBlockIdResponse> GetListByFormBlockIdAsync(int formBlockId)
        {
            // Gets the items of a single block; for several blocks use
            // GetListByMultipleFormBlockIds, which needs only one round trip.
            return await Framework.CallRestFunctionAsync<GetListByFormBlockIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByFormBlockId", new GetListByFormBlockIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockId = formBlockId
                });
        }

        /// <summary>
        /// Gets a list of FormBlockItems by multiple FormBlockIds
        /// </summary>
        /// <returns>Response, including success/failure and requested FormBlockItems information</returns>
        /// <param name="formBlockIds">Form Block identifiers</param>
        public async Task<GetListByMultipleFormBlockIdsResponse> GetListByMultipleFormBlockIdsAsync(int[] formBlockIds)
        {
            // The block id array is sent as given; a null or empty array and any duplicates are
            // left to the service.
            return await Framework.CallRestFunctionAsync<GetListByMultipleFormBlockIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleFormBlockIds", new GetListByMultipleFormBlockIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockIds = formBlockIds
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
        internal RestFormBlockItem(RestCoreFramework framework)
        {
            // Rejecting null here means the call methods can rely on Framework being set.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Create a FormBlockItem using a template
        /// </summary>
        /// <returns name="CreateByTemplateResponse">Respond, including success/failure and creation results</returns>
        /// <param name="formBlockItemTemplate">Template form block item</param>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.FormBlockItemInfo formBlockItemTemplate)
        {
            // Blocking counterpart of CreateByTemplateAsync with the same request.
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockItem = formBlockItemTemplate
                });
        }

        /// <summary>
        /// Gets a formBlockItem by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested formBlockItem information</returns>
        /// <param name="id">Target id</param>
        public GetByIdResponse GetById(int id)
        {
            // Blocking counterpart of GetByIdAsync with the same request.
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockItemId = id
                });
        }

        /// <summary>
        /// Gets a list of FormBlockItems by FormBlockId
        /// </summary>
        /// <returns name="GetListByFormBlockIdResponse">Response, including success/failure and requested FormBlockItems information</returns>
        /// <param name="formBlockId">Form Block id</param>
        public GetListByFormBlockIdResponse GetListByFormBlockId(int formBlockId)
        {
            // Blocking counterpart of GetListByFormBlockIdAsync with the same request.
            return Framework.CallRestFunction<GetListByFormBlockIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByFormBlockId", new GetListByFormBlockIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockId = formBlockId
                });
        }

        /// <summary>
        /// Gets a list of FormBlockItems by multiple FormBlockIds
        /// </summary>
        /// <returns>Response, including success/failure and requested FormBlockItems information</returns>
        /// <param name="formBlockIds">Form Block identifiers</param>
        public GetListByMultipleFormBlockIdsResponse GetListByMultipleFormBlockIds(int[] formBlockIds)
        {
            // Blocking counterpart of GetListByMultipleFormBlockIdsAsync; the array is sent
            // unchanged.
            return Framework.CallRestFunction<GetListByMultipleFormBlockIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleFormBlockIds", new GetListByMultipleFormBlockIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormBlockIds = formBlockIds
                });
        }
    }
}
