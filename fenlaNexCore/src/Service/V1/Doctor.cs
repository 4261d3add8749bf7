// Request and response types of the Service v1 "Doctor" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Doctor
{
    /// <summary>
    /// Requests here extend the Service v1 TokenRequest. Create and update send a whole DoctorInfo,
    /// the type nested in GetByIdResponse.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.DoctorInfo DoctorInfo { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int DoctorId { get; set; }
    }

    public class GetByIdResponse
    {
        public class DoctorInfo { }
    }

    public class GetDoctorStampByDoctorIdAndSenderIdRequest : TokenRequest
    {
        /// <summary>
        /// The stamp request needs both a DoctorId and a SenderId in one body.
        /// </summary>
        public int DoctorId { get; set; }
        public int SenderId { get; set; }
    }

    public class GetDoctorStampByDoctorIdAndSenderIdResponse { }

    /// <summary>
    /// GetListRequest sends only the token, with no filter.
    /// </summary>
    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }

    public class GetListByLanrRequest : TokenRequest
    {
        /// <summary>
        /// Lanr is sent as a string, not a number, so its characters are kept exactly as given.
        /// </summary>
        public string Lanr { get; set; }
    }

    public class GetListByLanrResponse { }

    public class GetListBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetListBySenderIdResponse { }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.DoctorInfo DoctorInfo { get; set; }
    }

    public class UpdateResponse { }
}
