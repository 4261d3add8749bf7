// Request and response types of the Service v1 "PrintedDocument" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.PrintedDocument
{
    /// <summary>
    /// PrintedDocumentInfo is shared by this create request and UpdateByIdRequest, so both send the
    /// same shape.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.PrintedDocumentInfo PrintedDocument { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int PrintedDocumentId { get; set; }
    }

    public class GetByIdResponse
    {
        public class PrintedDocumentInfo { }
    }

    public class GetListByLaboratoryOrderIdRequest : TokenRequest
    {
        public int LaboratoryOrderId { get; set; }
    }

    public class GetListByLaboratoryOrderIdResponse { }

    /// <summary>
    /// Filters by senders and by signing status together. Both are arrays, and both are null when
    /// unset.
    /// </summary>
    public class GetListByMultipleSenderIdsRequest : TokenRequest
    {
        public int[] SenderIds { get; set; }
        /// <summary>
        /// Fully qualified because, inside the namespace fenlaNex.Core.Service.V1.PrintedDocument,
        /// a bare PrintedDocument would resolve to that namespace instead of
        /// fenlaNex.Core.Common.PrintedDocument.
        /// </summary>
        public fenlaNex.Core.Common.PrintedDocument.SigningStatus[] SigningStatus { get; set; }
    }

    public class GetListByMultipleSenderIdsResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        /// <summary>
        /// Sends the whole PrintedDocumentInfo, the same nested type used to create one.
        /// </summary>
        public GetByIdResponse.PrintedDocumentInfo PrintedDocument { get; set; }
    }

    public class UpdateByIdResponse { }
}
