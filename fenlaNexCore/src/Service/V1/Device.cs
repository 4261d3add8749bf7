// Request and response types of the Service v1 "Device" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Device
{
    public class GetByIdRequest : TokenRequest
    {
        public int DeviceId { get; set; }
    }

    public class GetByIdResponse { }

    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }

    public class GetListByIdRequest : TokenRequest
    {
        public int[] DeviceIds { get; set; }
    }

    public class GetListByIdResponse { }
}
