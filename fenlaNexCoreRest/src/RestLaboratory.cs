/*
 * Exposes laboratory operations to client code by turning each call into a remote REST request
 * through a shared RestCoreFramework. Every method builds a request object stamped with the
 * framework's current authentication token. It then hands that request to CallRestFunction or
 * CallRestFunctionAsync with an implementation type, an API version, the "Laboratory" controller
 * name and an action name, and returns the typed result. Methods using the V1 service types
 * (aliased as SLaboratory) go to RemoteImplementationType.Service with Version1, and the rest go
 * to RemoteImplementationType.Api with Version2. Each operation appears twice, as an awaitable
 * method and a blocking method that send the same action and payload.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Request.Laboratory;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Laboratory;
using SLaboratory = fenlaNex.Core.Service.V1.Laboratory;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
	/// <summary>
	/// Implements ILaboratory and holds no state beyond the framework reference and the controller
	/// name, so all transport and authentication details come from that framework.
	/// </summary>
	public class RestLaboratory : fenlaNex.Core.Api.ILaboratory
	{
        /// <summary>
        /// Controller segment shared by every call in this class, so changing it moves all
        /// laboratory actions at once, both the V1 service ones and the V2 API ones.
        /// </summary>
        private const string RemoteControllerName = "Laboratory";

        /// <summary>
        /// Sends the given laboratory record to the V1 service's CreateByTemplate action inside the
        /// request as-is. Nothing is checked locally, so a null argument is forwarded unchanged.
        /// </summary>
        public async Task<SLaboratory.CreateByTemplateResponse> CreateByTemplateAsync(SLaboratory.GetByIdResponse.LaboratoryInfo laboratory)
        {
            // The token is read from the framework on each call rather than captured at
            // construction, so a token set or replaced on the framework later is used by the next
            // request.
            return await Framework.CallRestFunctionAsync<SLaboratory.CreateByTemplateResponse>(RemoteImplementationType.Service, ApiVersion.Version1, RemoteControllerName, "CreateByTemplate", new SLaboratory.CreateByTemplateRequest
            {
                Token = Framework.AuthenticationToken,
                LaboratoryInfo = laboratory
            });
        }

        /// <summary>
        /// Fetches the contacts of one laboratory from the V2 API action "GetContacts". The method
        /// name and the action name differ, so a search for one will not find the other.
        /// </summary>
        public async Task<IList<GetLaboratoryContactResponse>> GetLaboratoryContactsAsync(Int32 laboratoryId)
        {
            return await Framework.CallRestFunctionAsync<IList<GetLaboratoryContactResponse>>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetContacts", new GetLaboratoryContactRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId

                });
        }

        /// <summary>
        /// Lists laboratories through the V2 API "Get" action, with a request that carries only the
        /// token, so no argument filters the result here. GetListAsync asks the V1 service's
        /// GetList instead and returns a different response type.
        /// </summary>
        public async Task<IList<GetLaboratoriesResponse>> GetAsync()
        {
            return await Framework.CallRestFunctionAsync<IList<GetLaboratoriesResponse>>(RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "Get", new GetLaboratoriesRequest { Token = Framework.AuthenticationToken });
        }

        /// <summary>
        /// Loads one laboratory by numeric id from the V1 service, sending the id as LaboratoryId.
        /// The nested LaboratoryInfo of the returned type is the shape CreateByTemplateAsync and
        /// UpdateByIdAsync accept, so a record read here can be edited and sent back.
        /// </summary>
        public async Task<SLaboratory.GetByIdResponse> GetByIdAsync(Int32 id)
        {
            return await Framework.CallRestFunctionAsync<SLaboratory.GetByIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetById", new SLaboratory.GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });
        }

        /// <summary>
        /// Looks a laboratory up by its string ident instead of its number, through the V1
        /// service's GetByIdent action.
        /// </summary>
        public async Task<SLaboratory.GetByIdentResponse> GetByIdentAsync(String ident)
        {
            return await Framework.CallRestFunctionAsync<SLaboratory.GetByIdentResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetByIdent", new SLaboratory.GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    Ident = ident
                });
        }

        /// <summary>
        /// Sends the edited laboratory record to the V1 UpdateById action. The request property is
        /// named Laboratory here, while the create request names it LaboratoryInfo.
        /// </summary>
        public async Task<SLaboratory.UpdateByIdResponse> UpdateByIdAsync(SLaboratory.GetByIdResponse.LaboratoryInfo laboratory)
        {
            return await Framework.CallRestFunctionAsync<SLaboratory.UpdateByIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "UpdateById", new SLaboratory.UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Laboratory = laboratory
                });
        }

        /// <summary>
        /// Reads the sections of one laboratory from the V1 service, keyed by LaboratoryId.
        /// </summary>
        public async Task<SLaboratory.GetSectionsByLaboratoryIdResponse> GetSectionsByLaboratoryIdAsync(Int32 id)
        {
            return await Framework.CallRestFunctionAsync<SLaboratory.GetSectionsByLaboratoryIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetSectionsByLaboratoryId", new SLaboratory.GetSectionsByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });
        }

        /// <summary>
        /// Reads the materials of one laboratory from the V1 service, keyed by LaboratoryId in the
        /// same way as GetSectionsByLaboratoryIdAsync.
        /// </summary>
        public async Task<SLaboratory.GetMaterialsByLaboratoryIdResponse> GetMaterialsByLaboratoryIdAsync(Int32 id)
        {
            return await Framework.CallRestFunctionAsync<SLaboratory.GetMaterialsByLaboratoryIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetMaterialsByLaboratoryId", new SLaboratory.GetMaterialsByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });
        }

        /// <summary>
        /// Pages through a laboratory's request directory by forwarding SkipRequests and
        /// RequestCount unchanged. With 20 entries per page, the third page is SkipRequests 40 and
        /// RequestCount 20. No range check happens here, and Query stays null when no search text
        /// is given.
        /// </summary>
        public async Task<GetRequestDirectoryResponse> GetRequestDirectoryAsync(Int32 LaboratoryId, Int32 SkipRequests, Int32 RequestCount, String Query = null)
        {
            // The remote action is "ExportRequestDirectory", not "GetRequestDirectory", and the
            // blocking GetRequestDirectory uses the same action, so both must change together.
            return await Framework.CallRestFunctionAsync<GetRequestDirectoryResponse>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "ExportRequestDirectory", new GetRequestDirectoryRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = LaboratoryId,
                    SkipRequests = SkipRequests,
                    RequestCount = RequestCount,
                    Query = Query
                });
        }

        /// <summary>
        /// Fetches the details of one directory request by its numeric RequestId through the V2
        /// API.
        /// </summary>
        public async Task<GetRequestDirectoryRequestDetailsResponse> GetRequestDirectoryRequestDetailsAsync(Int32 RequestId)
        {
            return await Framework.CallRestFunctionAsync<GetRequestDirectoryRequestDetailsResponse>(RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetRequestDirectoryRequestDetails", new GetRequestDirectoryRequestDetailsRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = RequestId
                });
        }

        /// <summary>
        /// Performs the same details lookup as GetRequestDirectoryRequestDetailsAsync and returns
        /// the same response type. It is keyed by a string ident together with the laboratory id,
        /// and both go in the request.
        /// </summary>
        public async Task<GetRequestDirectoryRequestDetailsResponse> GetRequestDirectoryRequestDetailsByIdentAsync(String Ident, Int32 laboratoryId)
        {
            return await Framework.CallRestFunctionAsync<GetRequestDirectoryRequestDetailsResponse>(RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetRequestDirectoryRequestDetailsByIdent", new GetRequestDirectoryRequestDetailsRequestByIdent
                {
                    Token = Framework.AuthenticationToken,
                    Ident = Ident,
                    LaboratoryId = laboratoryId
                });
        }

        /// <summary>
        /// Gets the messages attached to one result, keyed by ResultId rather than by a laboratory
        /// id.
        /// </summary>
        public async Task<IList<GetLaboratoryMessageResponse>> GetMessagesAsync(Int32 resultId)
        {
            return await Framework.CallRestFunctionAsync<IList<GetLaboratoryMessageResponse>>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetMessages", new GetLaboratoryMessagesRequest
                {
                    Token = Framework.AuthenticationToken,
                    ResultId = resultId
                });
        }

        /// <summary>
        /// Sends an inquiry on behalf of senderId. Mail, phone and name default to empty strings
        /// rather than null, and those values are sent as they are.
        /// </summary>
        public async Task SendInquiryAsync(Int32 senderId, String message, String mail = "", String phone = "", String name = "")
        {
            // The SendInquiryResponse is awaited but discarded, so callers learn only completion
            // or an exception, not the response contents.
            await Framework.CallRestFunctionAsync<SendInquiryResponse>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "SendInquiry", new SendInquiryRequest
                {
                    Token = Framework.AuthenticationToken,
                    EMail = mail,
                    SenderId = senderId,
                    Message = message,
                    Phone = phone,
                    Name = name
                });
        }

        /// <summary>
        /// Asks the V1 service's GetList action for laboratories, with a request that holds only
        /// the token.
        /// </summary>
        public async Task<SLaboratory.GetListResponse> GetListAsync()
        {
            return await Framework.CallRestFunctionAsync<SLaboratory.GetListResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetList", new SLaboratory.GetListRequest
                {
                    Token = Framework.AuthenticationToken,
                });
        }

        /// <summary>
        /// Set once by the constructor and nowhere else in this class, so it is non-null for the
        /// life of the instance.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// The constructor is internal, so only code in the same assembly can create this wrapper,
		/// and it must pass the framework every call runs through.
		/// </summary>
		internal RestLaboratory(RestCoreFramework framework)
		{
			// Rejecting null here lets every method above use Framework without its own null
			// check.
			if (framework == null) {
				throw new ArgumentNullException("framework");
			}
			Framework = framework;
		}

        /// <summary>
        /// Blocking counterpart of CreateByTemplateAsync, with the same action and request.
        /// </summary>
        public SLaboratory.CreateByTemplateResponse CreateByTemplate(SLaboratory.GetByIdResponse.LaboratoryInfo laboratory)
        {
            return Framework.CallRestFunction<SLaboratory.CreateByTemplateResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "CreateByTemplate", new SLaboratory.CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryInfo = laboratory
                });
        }

        /// <summary>
        /// Blocking counterpart of GetLaboratoryContactsAsync, also calling the "GetContacts"
        /// action.
        /// </summary>
        public IList<GetLaboratoryContactResponse> GetLaboratoryContacts(Int32 laboratoryId)
        {
            return Framework.CallRestFunction<IList<GetLaboratoryContactResponse>>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetContacts", new GetLaboratoryContactRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId

                });
        }

        /// <summary>
        /// Blocking counterpart of GetAsync, through the V2 "Get" action.
        /// </summary>
        public IList<GetLaboratoriesResponse> Get()
        {
            return Framework.CallRestFunction<IList<GetLaboratoriesResponse>>(RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "Get", new GetLaboratoriesRequest { Token = Framework.AuthenticationToken });
        }

        /// <summary>
        /// Blocking counterpart of GetByIdAsync, sending the id as LaboratoryId.
        /// </summary>
        public SLaboratory.GetByIdResponse GetById(Int32 id)
        {
            return Framework.CallRestFunction<SLaboratory.GetByIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetById", new SLaboratory.GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });
        }

        /// <summary>
        /// Blocking counterpart of GetByIdentAsync.
        /// </summary>
        public SLaboratory.GetByIdentResponse GetByIdent(String ident)
        {
            return Framework.CallRestFunction<SLaboratory.GetByIdentResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetByIdent", new SLaboratory.GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    Ident = ident
                });
        }

        /// <summary>
        /// Blocking counterpart of UpdateByIdAsync, with the record placed in the Laboratory
        /// property.
        /// </summary>
        public SLaboratory.UpdateByIdResponse UpdateById(SLaboratory.GetByIdResponse.LaboratoryInfo laboratory)
        {
            return Framework.CallRestFunction<SLaboratory.UpdateByIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "UpdateById", new SLaboratory.UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Laboratory = laboratory
                });
        }

        /// <summary>
        /// Blocking counterpart of GetSectionsByLaboratoryIdAsync.
        /// </summary>
        public SLaboratory.GetSectionsByLaboratoryIdResponse GetSectionsByLaboratoryId(Int32 id)
        {
            return Framework.CallRestFunction<SLaboratory.GetSectionsByLaboratoryIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetSectionsByLaboratoryId", new SLaboratory.GetSectionsByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });
        }

        /// <summary>
        /// Blocking counterpart of GetMaterialsByLaboratoryIdAsync.
        /// </summary>
        public SLaboratory.GetMaterialsByLaboratoryIdResponse GetMaterialsByLaboratoryId(Int32 id)
        {
            return Framework.CallRestFunction<SLaboratory.GetMaterialsByLaboratoryIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetMaterialsByLaboratoryId", new SLaboratory.GetMaterialsByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = id
                });
        }

        /// <summary>
        /// Blocking counterpart of GetRequestDirectoryAsync. It also targets
        /// "ExportRequestDirectory" and forwards the paging values unchecked.
        /// </summary>
        public GetRequestDirectoryResponse GetRequestDirectory(Int32 LaboratoryId, Int32 SkipRequests, Int32 RequestCount, String Query = null)
        {
            return Framework.CallRestFunction<GetRequestDirectoryResponse>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "ExportRequestDirectory", new GetRequestDirectoryRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = LaboratoryId,
                    SkipRequests = SkipRequests,
                    RequestCount = RequestCount,
                    Query = Query
                });
        }

        /// <summary>
        /// Blocking counterpart of GetRequestDirectoryRequestDetailsAsync, keyed by RequestId.
        /// </summary>
        public GetRequestDirectoryRequestDetailsResponse GetRequestDirectoryRequestDetails(Int32 RequestId)
        {
            return Framework.CallRestFunction<GetRequestDirectoryRequestDetailsResponse>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetRequestDirectoryRequestDetails", new GetRequestDirectoryRequestDetailsRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = RequestId
                });
        }

        /// <summary>
        /// Blocking counterpart of SendInquiryAsync, which returns nothing and discards the
        /// response.
        /// </summary>
        public void SendInquiry(Int32 senderId, String message, String mail = "", String phone = "", String name = "")
        {
            Framework.CallRestFunction<SendInquiryResponse>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "SendInquiry", new SendInquiryRequest
                {
                    Token = Framework.AuthenticationToken,
                    EMail = mail,
                    SenderId = senderId,
                    Message = message,
                    Phone = phone,
                    Name = name
                });
        }

        /// <summary>
        /// Blocking counterpart of GetRequestDirectoryRequestDetailsByIdentAsync, keyed by ident
        /// plus laboratory id.
        /// </summary>
        public GetRequestDirectoryRequestDetailsResponse GetRequestDirectoryRequestDetailsByIdent(String Ident, Int32 laboratoryId)
        {
            return Framework.CallRestFunction<GetRequestDirectoryRequestDetailsResponse>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetRequestDirectoryRequestDetailsByIdent", new GetRequestDirectoryRequestDetailsRequestByIdent
                {
                    Token = Framework.AuthenticationToken,
                    Ident = Ident,
                    LaboratoryId = laboratoryId,
                });
        }

        /// <summary>
        /// Blocking counterpart of GetMessagesAsync, keyed by ResultId.
        /// </summary>
        public IList<GetLaboratoryMessageResponse> GetMessages(Int32 resultId)
        {
            return Framework.CallRestFunction<IList<GetLaboratoryMessageResponse>>(
                RemoteImplementationType.Api, ApiVersion.Version2,
                RemoteControllerName, "GetMessages", new GetLaboratoryMessagesRequest
                {
                    Token = Framework.AuthenticationToken,
                    ResultId = resultId
                });
        }

        /// <summary>
        /// Blocking counterpart of GetListAsync.
        /// </summary>
        public SLaboratory.GetListResponse GetList()
        {
            return Framework.CallRestFunction<SLaboratory.GetListResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetList", new SLaboratory.GetListRequest
                {
                    Token = Framework.AuthenticationToken,
                });
        }
    }
}
