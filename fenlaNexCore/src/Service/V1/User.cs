// Request and response types of the Service v1 "User" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.User
{
    public class GetByIdRequest : TokenRequest
    {
        /// <summary>
        /// This is the only request in this file that names a user by id.
        /// </summary>
        public int UserId { get; set; }
    }

    public class GetByIdResponse { }

    /// <summary>
    /// GetCurrentRequest, GetListRequest and GetListOnlineRequest declare no properties, so all
    /// they send is what TokenRequest carries.
    /// </summary>
    public class GetCurrentRequest : TokenRequest { }

    public class GetCurrentResponse { }

    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }

    public class GetListOnlineRequest : TokenRequest { }

    public class GetListOnlineResponse { }
}
