/*
 * Empty V2 response bodies for the order and document calls; none of the six declares members.
 */
namespace fenlaNex.Core.Api.V2.Response.Order
{
    public class OrderPrepareResponse { }

    public class MarkDocumentAsPrintedResponse { }

    public class GetAvailableDocumentTypesResponse { }

    public class GetUnsignedDimusDocumentListResponse { }

    public class FetchDocumentResponse { }

    public class DimusDocumentSigningFeedbackResponse { }
}
