// Request and response types of the Service v1 "Request" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Request
{
    /// <summary>
    /// Adds several materials to one request in a single call. RemoveMaterialsByMaterialIdsRequest
    /// below carries the same pair of fields under different names.
    /// </summary>
    public class AddMaterialsByIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
        /// <summary>
        /// Null when unset; nothing in this type prevents repeated material ids.
        /// </summary>
        public int[] MaterialIds { get; set; }
    }

    public class AddMaterialsByIdResponse { }

    /// <summary>
    /// Create and update both carry the RequestInfo nested in GetByIdResponse, so one type defines
    /// the request shape for reads and writes.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.RequestInfo Request { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    /// <summary>
    /// Hosts RequestInfo. Inside this namespace, GetByIdResponse.RequestInfo is the way other types
    /// refer to it.
    /// </summary>
    public class GetByIdResponse
    {
        public class RequestInfo { }
    }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.RequestInfo Request { get; set; }
    }

    public class UpdateByIdResponse { }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }

    /// <summary>
    /// Gathers every search input for one laboratory into a single object. The three nested enums
    /// are declared inside the class, so callers refer to them through the class name.
    /// </summary>
    public class GetListForLaboratoryBySearchCriteriaRequest : TokenRequest
    {
        /// <summary>
        /// SearchBehavior declares no named members, so an unset Behavior holds the value 0.
        /// </summary>
        public SearchBehavior Behavior { get; set; }
        public int LaboratoryId { get; set; }
        /// <summary>
        /// Defaults to RequestBehavior.None, its only member, when not set.
        /// </summary>
        public RequestBehavior RequestIdBehavior { get; set; }
        /// <summary>
        /// Null when unset. It is sent together with RequestIdBehavior.
        /// </summary>
        public int[] RequestIds { get; set; }
        /// <summary>
        /// Null when unset. The type does no trimming or case folding, so the text is sent exactly
        /// as given.
        /// </summary>
        public string SearchTerm { get; set; }
        /// <summary>
        /// Defaults to SearchSpecialPurposeFlag.None, its only declared member, with value 0.
        /// </summary>
        public SearchSpecialPurposeFlag SpecialPurpose { get; set; }
        public enum SearchBehavior { }
        public enum RequestBehavior { None }
        public enum SearchSpecialPurposeFlag { None }
    }

    public class GetListForLaboratoryBySearchCriteriaResponse { }

    /// <summary>
    /// Takes only a request id with no material list. RemoveMaterialsByMaterialIdsRequest below
    /// instead names the materials to remove.
    /// </summary>
    public class RemoveFromMaterialsByIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class RemoveFromMaterialsByIdResponse { }

    /// <summary>
    /// Like RemoveFromMaterialsByIdRequest, it carries just the request id.
    /// </summary>
    public class RemoveFromRequestDirectoriesByIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class RemoveFromRequestDirectoriesByIdResponse { }

    /// <summary>
    /// The multi-id lookup for requests. Profile and order variants follow with the same one-array
    /// shape.
    /// </summary>
    public class GetListByMultipleIdsRequest : TokenRequest
    {
        public int[] RequestIds { get; set; }
    }

    public class GetListByMultipleIdsResponse { }

    public class GetListByMultipleProfileIdsRequest : TokenRequest
    {
        public int[] ProfileIds { get; set; }
    }

    public class GetListByMultipleProfileIdsResponse { }

    public class GetListByMultipleOrderIdsRequest : TokenRequest
    {
        public int[] OrderIds { get; set; }
    }

    public class GetListByMultipleOrderIdsResponse { }

    /// <summary>
    /// A request ident string only identifies a request together with LaboratoryId. The int
    /// defaults to 0 if unset.
    /// </summary>
    public class GetByIdentRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string RequestIdent { get; set; }
    }

    public class GetByIdentResponse { }

    public class GetAliasListByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetAliasListByRequestIdResponse { }

    /// <summary>
    /// Aliases are removed by their int ids but added as text, through AddAliasesRequest below.
    /// </summary>
    public class RemoveAliasesByIdsRequest : TokenRequest
    {
        public int RequestId { get; set; }
        /// <summary>
        /// Null when unset. Passing an id twice, as in [5, 5], is not rejected by this type.
        /// </summary>
        public int[] AliasIds { get; set; }
    }

    public class RemoveAliasesByIdsResponse { }

    public class AddAliasesRequest : TokenRequest
    {
        public int RequestId { get; set; }
        /// <summary>
        /// Plain strings; the type itself does not filter duplicates or empty entries before
        /// sending.
        /// </summary>
        public string[] Aliases { get; set; }
    }

    public class AddAliasesResponse { }

    /// <summary>
    /// Deletes a whole request by its Id, which is named differently from the RequestId used by the
    /// other requests here.
    /// </summary>
    public class DeleteByIdRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    public class DeleteByIdResponse { }

    /// <summary>
    /// Takes explicit material ids, unlike RemoveFromMaterialsByIdRequest, which takes only the
    /// request id.
    /// </summary>
    public class RemoveMaterialsByMaterialIdsRequest : TokenRequest
    {
        public int RequestId { get; set; }
        public int[] MaterialIdsToRemove { get; set; }
    }

    public class RemoveMaterialsByMaterialIdsResponse { }

    /// <summary>
    /// The test counterpart of RemoveMaterialsByMaterialIdsRequest: one request id plus the ids of
    /// the tests to remove.
    /// </summary>
    public class RemoveTestsByTestIdsRequest : TokenRequest
    {
        public int RequestId { get; set; }
        public int[] TestIdsToRemove { get; set; }
    }

    public class RemoveTestsByTestIdsResponse { }

    /// <summary>
    /// Needs only the request id; nothing else is sent to mark the information as read.
    /// </summary>
    public class SetAddtionalInformationReadRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class SetAddtionalInformationReadResponse { }
}
