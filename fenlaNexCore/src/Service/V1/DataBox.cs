// Request and response types of the Service v1 "DataBox" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.DataBox
{
    /// <summary>
    /// Requests here extend the Service v1 TokenRequest. Create, update and delete send a whole
    /// DataBoxInformation, the type nested in GetByIdResponse.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.DataBoxInformation DataBox { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int DataBoxId { get; set; }
    }

    public class GetByIdResponse
    {
        public class DataBoxInformation { }
    }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.DataBoxInformation DataBox { get; set; }
    }

    public class UpdateResponse { }

    /// <summary>
    /// GetListRequest sends only the token. The other two list requests select by SenderId or by
    /// UserId.
    /// </summary>
    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }

    public class GetListBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetListBySenderIdResponse { }

    public class GetListByUserIdRequest : TokenRequest
    {
        public int UserId { get; set; }
    }

    public class GetListByUserIdResponse { }

    public class GetProcessesByDataBoxIdRequest : TokenRequest
    {
        public int DataBoxId { get; set; }
    }

    public class GetProcessesByDataBoxIdResponse
    {
        /// <summary>
        /// DataBoxProcessInformation is nested here and reused by SetProcessesByDataBoxIdRequest,
        /// so getting and setting processes share one element type.
        /// </summary>
        public class DataBoxProcessInformation { }
    }

    public class SetProcessesByDataBoxIdRequest : TokenRequest
    {
        public int DataBoxId { get; set; }
        /// <summary>
        /// An array of process entries for the single DataBox given by DataBoxId.
        /// </summary>
        public GetProcessesByDataBoxIdResponse.DataBoxProcessInformation[] Processes { get; set; }
    }

    public class SetProcessesByDataBoxIdResponse { }

    public class DeleteByIdRequest : TokenRequest
    {
        public GetByIdResponse.DataBoxInformation DataBox { get; set; }
    }

    public class DeleteByIdResponse { }
}
