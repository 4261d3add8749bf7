/*
 * Request bodies of the V2 document and order-preparation calls. Three of them extend TokenRequest
 * and send the session token in the body, while MarkDocumentAsPrintedRequest,
 * GetAvailableDocumentTypesRequest and OrderPrepareRequest send a credentials object (LoginRequest
 * or OrderPrepareAuthentication) instead. The Prepare namespace adds the start step and an
 * authentication type that adds creator fields to RequestUrlForViewAuthentication.
 */
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request.Authentication;

namespace fenlaNex.Core.Api.V2.Request.Order
{
    public class MarkDocumentAsPrintedRequest
    {
        public LoginRequest Authentication { get; set; }
        /// <summary>
        /// DocumentId is a string here but an int in FetchDocumentRequest, so an id passed from one
        /// call to the other has to be converted.
        /// </summary>
        public string DocumentId { get; set; }
    }

    public class GetAvailableDocumentTypesRequest
    {
        public LoginRequest Authentication { get; set; }
    }

    public class GetUnsignedDimusDocumentListRequest : TokenRequest
    {
        public int[] SenderIds { get; set; }
    }

    public class FetchDocumentRequest : TokenRequest
    {
        public int DocumentId { get; set; }
    }

    public class DimusDocumentSigningFeedbackRequest : TokenRequest
    {
        public DocumentFeedbackInfo[] DocumentFeedbacks { get; set; }

        /// <summary>
        /// Nested, so clients name it as DimusDocumentSigningFeedbackRequest.DocumentFeedbackInfo.
        /// </summary>
        public class DocumentFeedbackInfo { }
    }
}

namespace fenlaNex.Core.Api.V2.Request.Order.Prepare
{
    /// <summary>
    /// Where an order session starts.
    /// </summary>
    public enum InitStep
    {
        /// <summary>
        /// NewOrder is the only member, so it is also the default value 0.
        /// </summary>
        NewOrder
    }

    /// <summary>
    /// Opens an order session with full credentials (no token) for one order (Order) or several (Orders).
    /// </summary>
    public class OrderPrepareRequest
    {
        public OrderPrepareAuthentication Authentication { get; set; }
        public string DoctorIdentifier { get; set; }
        public string SenderIdentifier { get; set; }
        public InitStep InitStep { get; set; }
        public OrderPrepare Order { get; set; }
        /// <summary>
        /// Order and Orders are separate properties, and nothing in the type ties them together.
        /// </summary>
        public OrderPrepare[] Orders { get; set; }
    }

    public class OrderPrepareAuthentication : RequestUrlForViewAuthentication
    {
        public string CreatorIdent { get; set; }
        public string CreatorType { get; set; }
        public string CreatorFriendlyName { get; set; }
    }

    public class OrderPrepare { }
}
