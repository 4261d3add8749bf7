// Request and response types of the Service v1 "AdditionalCommunication" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.AdditionalCommunication
{
    /// <summary>
    /// Every request here extends the Service v1 TokenRequest, so each body carries the session
    /// token next to one int id.
    /// </summary>
    public class GetByIdRequest : TokenRequest
    {
        public int AdditionalCommunicationId { get; set; }
    }

    public class GetByIdResponse { }

    public class GetListByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class GetListByOrderIdResponse { }

    public class RemoveByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    /// <summary>
    /// None of the three response types here declares members.
    /// </summary>
    public class RemoveByOrderIdResponse { }
}
