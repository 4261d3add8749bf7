/*
 * Exposes the remote "Request" controller as one method per operation. Each method builds the
 * matching request object and stamps it with Framework.AuthenticationToken as it stands at call
 * time. It then passes RemoteImplementationType.Service, the number 1, the controller name and an
 * action string to Framework.CallRestFunction and returns the typed response. No method validates
 * or transforms its arguments: ids, arrays and strings, null or empty ones included, are forwarded
 * unchanged. The async counterparts share RemoteControllerName and Framework through the partial
 * class.
 */
using System;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Common;
using fenlaNex.Core.Service.V1.Request;

namespace fenlaNex.Core.Rest
{
    public partial class RestRequest : IRequest
    {
        #region Constants

        /// <summary>
        /// Controller segment for every call in this class, sync and async alike.
        /// </summary>
        private const string RemoteControllerName = "Request";

        #endregion

        #region Properties

        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Internal, so instances are created only inside this assembly; a null framework is
        /// rejected because every method relies on it for the token and the call.
        /// </summary>
        internal RestRequest(RestCoreFramework framework)
        {
            if (framework == null)
                throw new ArgumentNullException("framework");
            Framework = framework;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Takes the same RequestInfo type that GetById returns and places it on the request as the
        /// template.
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(
            GetByIdResponse.RequestInfo request)
        {
            return Framework.CallRestFunction<CreateByTemplateResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "CreateByTemplate", 
                 new CreateByTemplateRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Request = request
                 });
        }

        /// <summary>
        /// With params, callers can write AddMaterialsById(7, 3, 4), which sends RequestId 7 and
        /// MaterialIds {3, 4}. With no ids the array is empty, while an explicit null is sent as
        /// null.
        /// </summary>
        public AddMaterialsByIdResponse AddMaterialsById(int requestId, params int[] materialIds)
        {
            return Framework.CallRestFunction<AddMaterialsByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "AddMaterialsById",
                 new AddMaterialsByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                     MaterialIds = materialIds
                 });
        }

        /// <summary>
        /// The id parameter is sent as RequestId.
        /// </summary>
        public GetByIdResponse GetById(int id)
        {
            return Framework.CallRestFunction<GetByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetById", new GetByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = id
                 });
        }

        /// <summary>
        /// Accepts the RequestInfo type GetById returns, so a GetById result can be passed back
        /// here without conversion.
        /// </summary>
        public UpdateByIdResponse UpdateById(GetByIdResponse.RequestInfo request)
        {
            return Framework.CallRestFunction<UpdateByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "UpdateById", new UpdateByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Request = request
                 });
        }

        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            return Framework.CallRestFunction<GetListByLaboratoryIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     LaboratoryId = laboratoryId
                 });
        }

        /// <summary>
        /// Only laboratoryId, searchTerm and behavior are required. A call such as (5, "abc", b)
        /// still sets all six fields plus the token, sending RequestIds = null, RequestIdBehavior =
        /// None and SpecialPurpose = None.
        /// </summary>
        public GetListForLaboratoryBySearchCriteriaResponse GetListForLaboratoryBySearchCriteria
            (int laboratoryId, string searchTerm, GetListForLaboratoryBySearchCriteriaRequest.SearchBehavior behavior,
                      int[] requestIds = null,
                      GetListForLaboratoryBySearchCriteriaRequest.RequestBehavior requestIdBehavior = GetListForLaboratoryBySearchCriteriaRequest.RequestBehavior.None,
                      GetListForLaboratoryBySearchCriteriaRequest.SearchSpecialPurposeFlag specialPurpose = GetListForLaboratoryBySearchCriteriaRequest.SearchSpecialPurposeFlag.None)
        {
            return Framework.CallRestFunction<GetListForLaboratoryBySearchCriteriaResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListForLaboratoryBySearchCriteria", 
                 new GetListForLaboratoryBySearchCriteriaRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Behavior = behavior,
                     LaboratoryId = laboratoryId,
                     RequestIdBehavior = requestIdBehavior,
                     RequestIds = requestIds,
                     SearchTerm = searchTerm,
                     SpecialPurpose = specialPurpose
                 });
        }

        /// <summary>
        /// Only the request id is sent; the action string alone decides what is removed.
        /// </summary>
        public RemoveFromMaterialsByIdResponse RemoveFromMaterialsById
            (int requestId)
        {
            return Framework.CallRestFunction<RemoveFromMaterialsByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveFromMaterialsById",
                 new RemoveFromMaterialsByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId
                 });
        }

        /// <summary>
        /// Same shape as RemoveFromMaterialsById, differing only in request type and action string.
        /// </summary>
        public RemoveFromRequestDirectoriesByIdResponse RemoveFromRequestDirectoriesById
            (int requestId)
        {
            return Framework.CallRestFunction<RemoveFromRequestDirectoriesByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveFromRequestDirectoriesById",
                 new RemoveFromRequestDirectoriesByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId
                 });
        }

        /// <summary>
        /// The array is forwarded as RequestIds; duplicates, an empty array or null are not
        /// intercepted here.
        /// </summary>
        public GetListByMultipleIdsResponse GetListByMultipleIds(int[] ids)
        {
            return Framework.CallRestFunction<GetListByMultipleIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByMultipleIds", new GetListByMultipleIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestIds = ids
                 });
        }

        /// <summary>
        /// Profile ids go into ProfileIds, not RequestIds.
        /// </summary>
        public GetListByMultipleProfileIdsResponse GetListByMultipleProfileIds(int[] profileIds)
        {
            return Framework.CallRestFunction<GetListByMultipleProfileIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByMultipleProfileIds", new GetListByMultipleProfileIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     ProfileIds = profileIds
                 });
        }

        /// <summary>
        /// Order ids go into OrderIds, not RequestIds.
        /// </summary>
        public GetListByMultipleOrderIdsResponse GetListByMultipleOrderIds(int[] orderIds)
        {
            return Framework.CallRestFunction<GetListByMultipleOrderIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByMultipleOrderIds", new GetListByMultipleOrderIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     OrderIds = orderIds
                 });
        }
        /// <summary>
        /// Looks a request up by its string ident sent together with laboratoryId; the ident is
        /// neither trimmed nor checked here.
        /// </summary>
        public GetByIdentResponse GetByIdent(int laboratoryId, string requestIdent)
        {
            return Framework.CallRestFunction<GetByIdentResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetByIdent", new GetByIdentRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     LaboratoryId = laboratoryId,
                     RequestIdent = requestIdent
                 });
        }

        /// <summary>
        /// Besides the token, the request id is the only value sent.
        /// </summary>
        public GetAliasListByRequestIdResponse GetAliasListByRequestId(int requestId)
        {
            return Framework.CallRestFunction<GetAliasListByRequestIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetAliasListByRequestId", new GetAliasListByRequestIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                 });
        }

        /// <summary>
        /// Takes numeric alias ids, whereas AddAliases takes alias strings; both are tied to the
        /// same request id.
        /// </summary>
        public RemoveAliasesByIdsResponse RemoveAliasesByIds(int requestId,
                                                                    int[] aliasIds)
        {
            return Framework.CallRestFunction<RemoveAliasesByIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveAliasesByIds", 
                 new RemoveAliasesByIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                     AliasIds = aliasIds,
                 });
        }

        /// <summary>
        /// The alias strings are forwarded as given; empty or duplicate entries are not filtered
        /// here.
        /// </summary>
        public AddAliasesResponse AddAliases(int requestId, 
                                                        string[] aliases)
        {
            return Framework.CallRestFunction<AddAliasesResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "AddAliases", new AddAliasesRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                     Aliases = aliases,
                 });
        }

        /// <summary>
        /// The id goes into the request's Id property, not into RequestId as in GetById.
        /// </summary>
        public DeleteByIdResponse DeleteById(int id)
        {
            return Framework.CallRestFunction<DeleteByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "DeleteById", 
                 new DeleteByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Id = id,
                 });
        }

        /// <summary>
        /// The parameter named id becomes RequestId, next to the material ids to drop.
        /// </summary>
        public RemoveMaterialsByMaterialIdsResponse RemoveMaterialsByMaterialIds
            (int id, int[] materialIdsToRemove)
        {
            return Framework.CallRestFunction<RemoveMaterialsByMaterialIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveMaterialsByMaterialIds", 
                 new RemoveMaterialsByMaterialIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = id,
                     MaterialIdsToRemove = materialIdsToRemove,
                 });
        }

        /// <summary>
        /// Mirrors RemoveMaterialsByMaterialIds, with the ids sent in TestIdsToRemove.
        /// </summary>
        public RemoveTestsByTestIdsResponse RemoveTestsByTestIds
            (int requestId, int[] testIdsToRemove)
        {
            return Framework.CallRestFunction<RemoveTestsByTestIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveTestsByTestIds", 
                 new RemoveTestsByTestIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                     TestIdsToRemove = testIdsToRemove,
                 });
        }

        /// <summary>
        /// The remote action name comes from this string, so renaming the method leaves the remote
        /// action unchanged.
        /// </summary>
        public SetAddtionalInformationReadResponse SetAddtionalInformationRead(int requestId)
        {
            return Framework.CallRestFunction<SetAddtionalInformationReadResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "SetAddtionalInformationRead", 
                 new SetAddtionalInformationReadRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                 });
        }

        #endregion
    }
}
