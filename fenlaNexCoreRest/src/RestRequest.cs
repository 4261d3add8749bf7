/*
 * Gives each synchronous Request-controller call an awaitable twin. Each method builds an
 * identical request object and awaits Framework.CallRestFunctionAsync with the Service type, the
 * number 1, the controller name and the same action string. It then returns the typed response.
 * Because every method is async, exceptions from building the request or from the call are stored
 * in the returned task and raised where it is awaited. Keeping the action strings identical to the
 * synchronous ones keeps both variants on the same remote action.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Common;
using fenlaNex.Core.Service.V1.Request;

namespace fenlaNex.Core.Rest
{
    public partial class RestRequest : IRequest
    {
        #region Methods

        /// <summary>
        /// params behaves as in the synchronous version: AddMaterialsByIdAsync(7) sends an empty
        /// MaterialIds array, not null.
        /// </summary>
        public async Task<AddMaterialsByIdResponse> AddMaterialsByIdAsync(int requestId, params int[] materialIds)
        {
            return await Framework.CallRestFunctionAsync<AddMaterialsByIdResponse>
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
        /// The template RequestInfo is placed on the request as given, without checks.
        /// </summary>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(
            GetByIdResponse.RequestInfo request)
        {
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "CreateByTemplate",
                 new CreateByTemplateRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Request = request
                 });
        }

        /// <summary>
        /// The id is sent as RequestId. The token is read while the request is built, before the
        /// await, so a later token change does not affect this call.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetById",
                 new GetByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = id
                 });
        }

        /// <summary>
        /// Accepts the RequestInfo type GetByIdAsync returns, so a fetched request can be edited
        /// and sent back without conversion.
        /// </summary>
        public async Task<UpdateByIdResponse> UpdateByIdAsync(
            GetByIdResponse.RequestInfo request)
        {
            return await Framework.CallRestFunctionAsync<UpdateByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "UpdateById",
                 new UpdateByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Request = request
                 });
        }

        /// <summary>
        /// Only the laboratory id and the token are sent.
        /// </summary>
        public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(
            int laboratoryId)
        {
            return await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByLaboratoryId",
                 new GetListByLaboratoryIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     LaboratoryId = laboratoryId
                 });
        }

        /// <summary>
        /// Defaults match the synchronous overload: an omitted requestIds is null and both enum
        /// options are None. All six fields plus the token are always set on the request.
        /// </summary>
        public async Task<GetListForLaboratoryBySearchCriteriaResponse> GetListForLaboratoryBySearchCriteriaAsync
            (int laboratoryId, string searchTerm, GetListForLaboratoryBySearchCriteriaRequest.SearchBehavior behavior,
              int[] requestIds = null, GetListForLaboratoryBySearchCriteriaRequest.RequestBehavior requestIdBehavior = GetListForLaboratoryBySearchCriteriaRequest.RequestBehavior.None,
             GetListForLaboratoryBySearchCriteriaRequest.SearchSpecialPurposeFlag
            specialPurpose = GetListForLaboratoryBySearchCriteriaRequest.SearchSpecialPurposeFlag.None)
        {
            return await Framework.CallRestFunctionAsync<GetListForLaboratoryBySearchCriteriaResponse>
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
        public async Task<RemoveFromMaterialsByIdResponse> RemoveFromMaterialsByIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<RemoveFromMaterialsByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveFromMaterialsById",
                 new RemoveFromMaterialsByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                 });
        }

        /// <summary>
        /// Same shape as RemoveFromMaterialsByIdAsync, differing only in request type and action
        /// string.
        /// </summary>
        public async Task<RemoveFromRequestDirectoriesByIdResponse> RemoveFromRequestDirectoriesByIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<RemoveFromRequestDirectoriesByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveFromRequestDirectoriesById",
                 new RemoveFromRequestDirectoriesByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                 });
        }

        /// <summary>
        /// ids is forwarded as RequestIds unchanged; duplicates or an empty array reach the remote
        /// side as given.
        /// </summary>
        public async Task<GetListByMultipleIdsResponse> GetListByMultipleIdsAsync(int[] ids)
        {
            return await Framework.CallRestFunctionAsync<GetListByMultipleIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByMultipleIds",
                 new GetListByMultipleIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestIds = ids
                 });
        }

        /// <summary>
        /// Profile ids travel in ProfileIds.
        /// </summary>
        public async Task<GetListByMultipleProfileIdsResponse> GetListByMultipleProfileIdsAsync(int[] profileIds)
        {
            return await Framework.CallRestFunctionAsync<GetListByMultipleProfileIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByMultipleProfileIds",
                 new GetListByMultipleProfileIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     ProfileIds = profileIds
                 });
        }

        /// <summary>
        /// Order ids travel in OrderIds.
        /// </summary>
        public async Task<GetListByMultipleOrderIdsResponse> GetListByMultipleOrderIdsAsync(int[] orderIds)
        {
            return await Framework.CallRestFunctionAsync<GetListByMultipleOrderIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetListByMultipleOrderIds",
                 new GetListByMultipleOrderIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     OrderIds = orderIds
                 });
        }
        /// <summary>
        /// laboratoryId and requestIdent are sent together; neither is validated here.
        /// </summary>
        public async Task<GetByIdentResponse> GetByIdentAsync(int laboratoryId, 
                                                                string requestIdent)
        {
            return await Framework.CallRestFunctionAsync<GetByIdentResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetByIdent",
                 new GetByIdentRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     LaboratoryId = laboratoryId,
                     RequestIdent = requestIdent
                 });
        }

        /// <summary>
        /// Besides the token, the request id is the only value sent.
        /// </summary>
        public async Task<GetAliasListByRequestIdResponse> GetAliasListByRequestIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<GetAliasListByRequestIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "GetAliasListByRequestId",
                 new GetAliasListByRequestIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId
                 });
        }

        /// <summary>
        /// Takes numeric alias ids, whereas AddAliasesAsync takes alias strings; both are tied to
        /// the same request id.
        /// </summary>
        public async Task<RemoveAliasesByIdsResponse> RemoveAliasesByIdsAsync(int requestId,
                                                                    int[] aliasIds)
        {
            return await Framework.CallRestFunctionAsync<RemoveAliasesByIdsResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "RemoveAliasesByIds",
                 new RemoveAliasesByIdsRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                     AliasIds = aliasIds
                 });
        }

        /// <summary>
        /// The alias strings are forwarded as given, with no filtering of empty or repeated
        /// entries.
        /// </summary>
        public async Task<AddAliasesResponse> AddAliasesAsync(int requestId, 
                                                        string[] aliases)
        {
            return await Framework.CallRestFunctionAsync<AddAliasesResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "AddAliases",
                 new AddAliasesRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     RequestId = requestId,
                     Aliases = aliases
                 });
        }

        /// <summary>
        /// The id goes into the request's Id property, not RequestId as in GetByIdAsync.
        /// </summary>
        public async Task<DeleteByIdResponse> DeleteByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<DeleteByIdResponse>
                (RemoteImplementationType.Service, 1,
                 RemoteControllerName, "DeleteById",
                 new DeleteByIdRequest()
                 {
                     Token = Framework.AuthenticationToken,
                     Id = id
                 });
        }

        /// <summary>
        /// The parameter called id becomes RequestId in the request.
        /// </summary>
        public async Task<RemoveMaterialsByMaterialIdsResponse> RemoveMaterialsByMaterialIdsAsync(int id,
                                                            int[] materialIdsToRemove)
        {
            return await Framework.CallRestFunctionAsync<RemoveMaterialsByMaterialIdsResponse>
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
        /// Mirrors RemoveMaterialsByMaterialIdsAsync, with the ids sent in TestIdsToRemove.
        /// </summary>
        public async Task<RemoveTestsByTestIdsResponse> RemoveTestsByTestIdsAsync(int requestId,
                                                            int[] testIdsToRemove)
        {
            return await Framework.CallRestFunctionAsync<RemoveTestsByTestIdsResponse>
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
        /// Only the request id is sent; the remote action's name comes from the string, not from
        /// the method name.
        /// </summary>
        public async Task<SetAddtionalInformationReadResponse> SetAddtionalInformationReadAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<SetAddtionalInformationReadResponse>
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
