using System.Threading.Tasks;
using fenlaNex.Core.Service.V1.Form;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestForm : Api.IForm
    {
        /// <summary>
        /// Controller segment for the form calls; it must match the server controller name.
        /// </summary>
        private const string RemoteControllerName = "Form";

        /// <summary>
        /// Create a Form using a template
        /// </summary>
        /// <returns name="CreateByTemplateResponse">Respond, including success/failure and creation results</returns>
        /// <param name="formTemplate">Template form</param>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.FormInfo formTemplate)
        {
            // The template has the same FormInfo type that GetById returns, so a fetched form can
            // be passed straight back as the template for a new one.
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormTemplate = formTemplate
                });
        }

        /// <summary>
        /// Gets a form by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested form information</returns>
        /// <param name="id">Target id</param>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // Returns the FormInfo shape that CreateByTemplate and UpdateById both accept.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormId = id
                });
        }

        /// <summary>
        /// Gets a list of forms by laboratory id
        /// </summary>
        /// <returns name="GetListByLaboratoryIdResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="laboratoryId">Laboratory identifier.</param>
        public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId)
        {
            // The laboratory id is sent unchecked, and the service decides what an unknown id
            // returns.
            return await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });
        }

        /// <summary>
        /// Gets a list of forms by multiple ids
        /// </summary>
        /// <returns name="GetListByMultipleIdsResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="formIds">Form identifiers</param>
        public async Task<GetListByMultipleIdsResponse> GetListByMultipleIdsAsync(int[] formIds)
        {
            // The array is put in the request as given; a null or empty array is not filtered
            // here, and duplicates are not removed.
            return await Framework.CallRestFunctionAsync<GetListByMultipleIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleIds", new GetListByMultipleIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormIds = formIds
                });
        }

        /// <summary>
        /// Gets a list of forms by multiple order ids
        /// </summary>
        /// <returns name="GetListByMultipleOrderIdsResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="orderIds">Order identifiers</param>
        public async Task<GetListByMultipleOrderIdsResponse> GetListByMultipleOrderIdsAsync(int[] orderIds)
        {
            // Filters by order ids rather than form ids; the array is sent as given, null
            // included.
            return await Framework.CallRestFunctionAsync<GetListByMultipleOrderIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleOrderIds", new GetListByMultipleOrderIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    OrderIds = orderIds
                });
        }

        /// <summary>
        /// Gets a list of forms by sender id
        /// </summary>
        /// <returns name="GetListBySenderIdResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="senderId">Sender id</param>
        public async Task<GetListBySenderIdResponse> GetListBySenderIdAsync(int senderId)
        {
            // Single-sender lookup; for several senders use GetListByMultipleSenderIds, which
            // needs only one round trip.
            return await Framework.CallRestFunctionAsync<GetListBySenderIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListBySenderId", new GetListBySenderIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = senderId
                });
        }

        /// <summary>
        /// Gets a list of forms by multiple sender ids
        /// </summary>
        /// <returns name="GetListByMultipleSenderIdsResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="senderIds">Sender identifiers</param>
        public async Task<GetListByMultipleSenderIdsResponse> GetListByMultipleSenderIdsAsync(int[] senderIds)
        {
            // The array is sent as given; a null or empty array and any duplicates are left to the
            // service.
            return await Framework.CallRestFunctionAsync<GetListByMultipleSenderIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleSenderIds", new GetListByMultipleSenderIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    SenderIds = senderIds
                });
        }

        /// <summary>
        /// Update a form by id
        /// </summary>
        /// <returns name="UpdateByIdResponse">Response, including success/failure and result of update</returns>
        /// <param name="form">Form.</param>
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.FormInfo form)
        {
            // The whole FormInfo is sent, so the id that selects the form being updated travels
            // inside the object and is not a separate argument.
            return await Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    Form = form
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
        internal RestForm(RestCoreFramework framework)
        {
            // Rejecting null here means the call methods can rely on Framework being set.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Create a Form using a template
        /// </summary>
        /// <returns name="CreateByTemplateResponse">Respond, including success/failure and creation results</returns>
        /// <param name="formTemplate">Template form</param>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.FormInfo formTemplate)
        {
            // Blocking counterpart of CreateByTemplateAsync with the same request.
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormTemplate = formTemplate
                });
        }

        /// <summary>
        /// Gets a form by its id
        /// </summary>
        /// <returns name="GetByIdResponse">Response, including success/failure and requested form information</returns>
        /// <param name="id">Target id</param>
        public GetByIdResponse GetById(int id)
        {
            // Blocking counterpart of GetByIdAsync with the same request.
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormId = id
                });
        }

        /// <summary>
        /// Gets a list of forms by laboratory id
        /// </summary>
        /// <returns name="GetListByLaboratoryIdResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="laboratoryId">Laboratory identifier.</param>
        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            // Blocking counterpart of GetListByLaboratoryIdAsync with the same request.
            return Framework.CallRestFunction<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });
        }

        /// <summary>
        /// Gets a list of forms by multiple ids
        /// </summary>
        /// <returns name="GetListByMultipleIdsResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="formIds">Form identifiers</param>
        public GetListByMultipleIdsResponse GetListByMultipleIds(int[] formIds)
        {
            // Blocking counterpart of GetListByMultipleIdsAsync; the array is sent unchanged.
            return Framework.CallRestFunction<GetListByMultipleIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleIds", new GetListByMultipleIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    FormIds = formIds
                });
        }

        /// <summary>
        /// Gets a list of forms by multiple order ids
        /// </summary>
        /// <returns name="GetListByMultipleOrderIdsResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="orderIds">Order identifiers</param>
        public GetListByMultipleOrderIdsResponse GetListByMultipleOrderIds(int[] orderIds)
        {
            // Blocking counterpart of GetListByMultipleOrderIdsAsync; the array is sent unchanged.
            return Framework.CallRestFunction<GetListByMultipleOrderIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleOrderIds", new GetListByMultipleOrderIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    OrderIds = orderIds
                });
        }

        /// <summary>
        /// Gets a list of forms by sender id
        /// </summary>
        /// <returns name="GetListBySenderIdResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="senderId">Sender id</param>
        public GetListBySenderIdResponse GetListBySenderId(int senderId)
        {
            // Blocking counterpart of GetListBySenderIdAsync with the same request.
            return Framework.CallRestFunction<GetListBySenderIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListBySenderId", new GetListBySenderIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = senderId
                });
        }

        /// <summary>
        /// Gets a list of forms by multiple sender ids
        /// </summary>
        /// <returns name="GetListByMultipleSenderIdsResponse">Response, including success/failure and requested forms information</returns>
        /// <param name="senderIds">Sender identifiers</param>
        public GetListByMultipleSenderIdsResponse GetListByMultipleSenderIds(int[] senderIds)
        {
            // Blocking counterpart of GetListByMultipleSenderIdsAsync; the array is sent
            // unchanged.
            return Framework.CallRestFunction<GetListByMultipleSenderIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByMultipleSenderIds", new GetListByMultipleSenderIdsRequest()
                {
                    Token = Framework.AuthenticationToken,
                    SenderIds = senderIds
                });
        }

        /// <summary>
        /// Update a form by id
        /// </summary>
        /// <returns name="UpdateByIdResponse">Response, including success/failure and result of update</returns>
        /// <param name="form">Form.</param>
        public UpdateByIdResponse UpdateById(GetByIdResponse.FormInfo form)
        {
            // Blocking counterpart of UpdateByIdAsync; the whole form is sent, with its id inside
            // the object.
            return Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    Form = form
                });
        }
    }
}
