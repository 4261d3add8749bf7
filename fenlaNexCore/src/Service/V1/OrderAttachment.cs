// Request and response types of the Service v1 "OrderAttachment" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.OrderAttachment
{
    /// <summary>
    /// The template type OrderAttachmentInfo is nested in GetByIdResponse, so a fetched attachment
    /// can be reused as a create template.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.OrderAttachmentInfo OrderAttachment { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int OrderAttachmentId { get; set; }
    }

    public class GetByIdResponse
    {
        public class OrderAttachmentInfo { }
    }

    /// <summary>
    /// Lists attachments per order id; the int defaults to 0 if not set.
    /// </summary>
    public class GetListByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class GetListByOrderIdResponse { }
}
