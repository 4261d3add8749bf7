// Request and response types of the Service v1 "OrderItem" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.OrderItem
{
    public class GetByIdRequest : TokenRequest
    {
        public int OrderItemId { get; set; }
    }

    /// <summary>
    /// Nests OrderItemInfo, which is the payload of both UpdateRequest and CreateByTemplateRequest
    /// below.
    /// </summary>
    public class GetByIdResponse
    {
        public class OrderItemInfo { }
    }

    public class GetListByLaboratoryOrderIdRequest : TokenRequest
    {
        public int LaboratoryOrderId { get; set; }
        /// <summary>
        /// Defaults to false when not set, so callers opt in to this behaviour explicitly.
        /// </summary>
        public bool GetMaterialsFromReferenceLabOrder { get; set; }
    }

    public class GetListByLaboratoryOrderIdResponse { }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.OrderItemInfo OrderItem { get; set; }
    }

    public class UpdateResponse { }

    /// <summary>
    /// Deletes by the int Id alone, while update and create send a whole OrderItemInfo.
    /// </summary>
    public class DeleteRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    public class DeleteResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.OrderItemInfo OrderItem { get; set; }
    }

    public class CreateByTemplateResponse { }

    /// <summary>
    /// The multi-id form of GetListByLaboratoryOrderIdRequest. Unlike that request, it has no
    /// GetMaterialsFromReferenceLabOrder flag.
    /// </summary>
    public class GetListByMultipleLaboratoryOrderIdsRequest : TokenRequest
    {
        public int[] LaboratoryOrderIds { get; set; }
    }

    public class GetListByMultipleLaboratoryOrderIdsResponse { }
}
