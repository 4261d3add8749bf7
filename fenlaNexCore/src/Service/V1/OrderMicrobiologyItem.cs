// Request and response types of the Service v1 "OrderMicrobiologyItem" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.OrderMicrobiologyItem
{
    /// <summary>
    /// Creates from the same nested type that GetByIdResponse exposes, so a fetched item can be
    /// resent as a template.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.OrderMicrobiologyItemInfo OrderMicrobiologyItem { get; set; }
    }

    public class CreateByTemplateResponse { }

    /// <summary>
    /// Removes one item by its Id. DeleteByOrderIdRequest below targets items by their order
    /// instead.
    /// </summary>
    public class DeleteByIdRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    public class DeleteByIdResponse { }

    public class DeleteByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class DeleteByOrderIdResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int OrderMicrobiologyItemId { get; set; }
    }

    public class GetByIdResponse
    {
        public class OrderMicrobiologyItemInfo { }
    }

    /// <summary>
    /// Items can be listed by a laboratory order id or, via GetListByOrderIdRequest below, by an
    /// order id. These are two different id spaces.
    /// </summary>
    public class GetListByLaboratoryOrderIdRequest : TokenRequest
    {
        public int LaboratoryOrderId { get; set; }
    }

    public class GetListByLaboratoryOrderIdResponse { }

    public class GetListByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class GetListByOrderIdResponse { }
}
