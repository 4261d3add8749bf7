/*
 * Gives callers holding an Api.IRequest typed async access to RestRequest's request operations:
 * lookups by id, ident or id lists, laboratory searches, material, test and alias edits, deletion,
 * and marking additional information as read. Each method casts the receiver, awaits the matching
 * RestRequest method with its arguments in the same order and returns that result unchanged.
 * Nothing is validated, cached or shared between calls here. Because the methods are async, a
 * failed cast does not throw at the call site; it faults the returned task, so the
 * InvalidCastException appears only when the task is awaited.
 */
using fenlaNex.Core.Service.V1.Request;
using System.Threading.Tasks;
using GetListForLaboratoryBySearchCriteriaRequest = fenlaNex.Core.Service.V1.Request.GetListForLaboratoryBySearchCriteriaRequest;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Extension methods for Api.IRequest that cast the receiver to RestRequest. Response types
    /// come from Service.V1.Request.
    /// </summary>
    public static class RestRequestExtensions
    {
        /// <summary>
        /// GetByIdResponse.RequestInfo resolves through the Service.V1.Request using directive.
        /// </summary>
        public static async Task<CreateByTemplateResponse> CreateByTemplateAsync(this Api.IRequest _request, GetByIdResponse.RequestInfo request) { return await ((RestRequest)_request).CreateByTemplateAsync(request); }
        /// <summary>
        /// The fully qualified return type is the same Service.V1.Request.GetByIdResponse whose
        /// nested RequestInfo the template and update methods take, so a RequestInfo from this
        /// result can be passed to them.
        /// </summary>
        public static async Task<Service.V1.Request.GetByIdResponse> GetByIdAsync(this Api.IRequest request, int id) { return await ((RestRequest)request).GetByIdAsync(id); }
        /// <summary>
        /// There is no separate id argument. The RequestInfo object and nothing else is passed on
        /// to RestRequest.
        /// </summary>
        public static async Task<Service.V1.Request.UpdateByIdResponse> UpdateByIdAsync(this Api.IRequest _request, GetByIdResponse.RequestInfo request) { return await ((RestRequest)_request).UpdateByIdAsync(request); }
        /// <summary>
        /// The laboratory id is forwarded as given, with no range or zero check in this method.
        /// </summary>
        public static async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(this Api.IRequest request, int laboratoryId) { return await ((RestRequest)request).GetListByLaboratoryIdAsync(laboratoryId); }
        /// <summary>
        /// Optional arguments default to a null requestIds array, RequestBehavior.None and
        /// SearchSpecialPurposeFlag.None. These defaults are what gets sent whenever a caller leaves
        /// them out.
        /// </summary>
        public static async Task<GetListForLaboratoryBySearchCriteriaResponse> GetListForLaboratoryBySearchCriteriaAsync(this Api.IRequest request, int laboratoryId, string searchTerm, GetListForLaboratoryBySearchCriteriaRequest.SearchBehavior behavior, int[] requestIds = null, GetListForLaboratoryBySearchCriteriaRequest.RequestBehavior requestIdBehavior = GetListForLaboratoryBySearchCriteriaRequest.RequestBehavior.None, GetListForLaboratoryBySearchCriteriaRequest.SearchSpecialPurposeFlag specialPurpose = GetListForLaboratoryBySearchCriteriaRequest.SearchSpecialPurposeFlag.None) { return await ((RestRequest)request).GetListForLaboratoryBySearchCriteriaAsync(laboratoryId, searchTerm, behavior, requestIds, requestIdBehavior, specialPurpose); }
        /// <summary>
        /// This method and the next differ only in the RestRequest member they await, and both take
        /// just the request id.
        /// </summary>
        public static async Task<RemoveFromMaterialsByIdResponse> RemoveFromMaterialsByIdAsync(this Api.IRequest request, int requestId) { return await ((RestRequest)request).RemoveFromMaterialsByIdAsync(requestId); }
        public static async Task<RemoveFromRequestDirectoriesByIdResponse> RemoveFromRequestDirectoriesByIdAsync(this Api.IRequest request, int requestId) { return await ((RestRequest)request).RemoveFromRequestDirectoriesByIdAsync(requestId); }
        /// <summary>
        /// Because materialIds is a params array, a call with no material ids passes an empty array
        /// rather than null.
        /// </summary>
        public static async Task<AddMaterialsByIdResponse> AddMaterialsByIdAsync(this Api.IRequest request, int requestId, params int[] materialIds) { return await ((RestRequest)request).AddMaterialsByIdAsync(requestId, materialIds); }
        /// <summary>
        /// The ids array is handed on as the same reference with no null or empty check here. On
        /// null or empty input, the result depends entirely on RestRequest. The same holds for the
        /// profile and order id arrays in the next two methods.
        /// </summary>
        public static async Task<Service.V1.Request.GetListByMultipleIdsResponse> GetListByMultipleIdsAsync(this Api.IRequest request, int[] ids) { return await ((RestRequest)request).GetListByMultipleIdsAsync(ids); }
        public static async Task<GetListByMultipleProfileIdsResponse> GetListByMultipleProfileIdsAsync(this Api.IRequest request, int[] profileIds) { return await ((RestRequest)request).GetListByMultipleProfileIdsAsync(profileIds); }
        public static async Task<GetListByMultipleOrderIdsResponse> GetListByMultipleOrderIdsAsync(this Api.IRequest request, int[] orderIds) { return await ((RestRequest)request).GetListByMultipleOrderIdsAsync(orderIds); }
        /// <summary>
        /// The laboratory id and the ident are passed on in that order. No overload here looks up
        /// an ident without a laboratory id.
        /// </summary>
        public static async Task<GetByIdentResponse> GetByIdentAsync(this Api.IRequest _request, int laboratoryId, string requestIdent) { return await ((RestRequest)_request).GetByIdentAsync(laboratoryId, requestIdent); }
        public static async Task<GetAliasListByRequestIdResponse> GetAliasListByRequestIdAsync(this Api.IRequest _request, int requestId) { return await ((RestRequest)_request).GetAliasListByRequestIdAsync(requestId); }
        /// <summary>
        /// Neither aliasIds here nor aliases in the next method is deduplicated or filtered, so
        /// duplicates reach RestRequest exactly as given.
        /// </summary>
        public static async Task<RemoveAliasesByIdsResponse> RemoveAliasesByIdsAsync(this Api.IRequest _request, int requestId, int[] aliasIds) { return await ((RestRequest)_request).RemoveAliasesByIdsAsync(requestId, aliasIds); }
        public static async Task<AddAliasesResponse> AddAliasesAsync(this Api.IRequest _request, int requestId, string[] aliases) { return await ((RestRequest)_request).AddAliasesAsync(requestId, aliases); }
        public static async Task<Service.V1.Request.DeleteByIdResponse> DeleteByIdAsync(this Api.IRequest _request, int id) { return await ((RestRequest)_request).DeleteByIdAsync(id); }
        /// <summary>
        /// The first parameter is named id rather than requestId, but it holds the same leading
        /// position as requestId in RemoveTestsByTestIdsAsync. Both methods pass their id array on
        /// unchanged.
        /// </summary>
        public static async Task<RemoveMaterialsByMaterialIdsResponse> RemoveMaterialsByMaterialIdsAsync(this Api.IRequest _request, int id, int[] materialIdsToRemove) { return await ((RestRequest)_request).RemoveMaterialsByMaterialIdsAsync(id, materialIdsToRemove); }
        public static async Task<RemoveTestsByTestIdsResponse> RemoveTestsByTestIdsAsync(this Api.IRequest _request, int requestId, int[] testIdsToRemove) { return await ((RestRequest)_request).RemoveTestsByTestIdsAsync(requestId, testIdsToRemove);}
        /// <summary>
        /// The name SetAddtionalInformationRead is spelled this way to match the RestRequest member
        /// it calls. Renaming it here alone would break the call.
        /// </summary>
        public static async Task<SetAddtionalInformationReadResponse> SetAddtionalInformationReadAsync(this Api.IRequest _request, int requestId) { return await ((RestRequest)_request).SetAddtionalInformationReadAsync(requestId); }
    }
}
