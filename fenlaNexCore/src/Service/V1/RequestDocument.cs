// Request and response types of the Service v1 "RequestDocument" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.RequestDocument
{
    /// <summary>
    /// Other Service v1 namespaces declare a class with the same name. The RequestDocument
    /// namespace selects this one.
    /// </summary>
    public class GetByIdRequest : TokenRequest
    {
        public int RequestDocumentId { get; set; }
    }

    public class GetByIdResponse { }

    public class GetListByDocumentIdRequest : TokenRequest
    {
        public int DocumentId { get; set; }
    }

    public class GetListByDocumentIdResponse { }

    public class GetListByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetListByRequestIdResponse { }

    public class GetListByMultipleRequestIdsRequest : TokenRequest
    {
        /// <summary>
        /// This takes the ids of several requests in one call, where GetListByRequestIdRequest
        /// takes a single RequestId.
        /// </summary>
        public int[] RequestIds { get; set; }
    }

    public class GetListByMultipleRequestIdsResponse { }
}
