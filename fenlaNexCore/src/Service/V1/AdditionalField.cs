// Request and response types of the Service v1 "AdditionalField" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.AdditionalField
{
    /// <summary>
    /// Each request here extends the Service v1 TokenRequest and carries the token beside its
    /// selection keys.
    /// </summary>
    public class GetByIdRequest : TokenRequest
    {
        public int AdditionalFieldId { get; set; }
    }

    public class GetByIdResponse { }

    /// <summary>
    /// GetListRequest sends only the token, with no filter.
    /// </summary>
    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }

    public class GetListByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class GetListByOrderIdResponse { }

    public class GetListByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetListByRequestIdResponse { }

    public class GetListByMultipleRequestIdsRequest : TokenRequest
    {
        /// <summary>
        /// Several request ids go in one body, and an omitted array stays null.
        /// </summary>
        public int[] RequestIds { get; set; }
    }

    public class GetListByMultipleRequestIdsResponse { }

    public class GetListByMultipleRequestIdsAndFormBlockIdsRequest : TokenRequest
    {
        /// <summary>
        /// RequestIds and FormBlockIds are separate arrays, and nothing in the type makes them pair
        /// up or have equal lengths.
        /// </summary>
        public int[] RequestIds { get; set; }
        public int[] FormBlockIds { get; set; }
    }

    public class GetListByMultipleRequestIdsAndFormBlockIdsResponse { }
}
