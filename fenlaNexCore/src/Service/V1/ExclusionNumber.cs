// Request and response types of the Service v1 "ExclusionNumber" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.ExclusionNumber
{
    public class GetByIdRequest : TokenRequest
    {
        public int ExclusionNumberId { get; set; }
    }

    public class GetByIdResponse { }

    public class GetByNumberRequest : TokenRequest
    {
        public string Number { get; set; }
    }

    public class GetByNumberResponse { }

    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }
}
