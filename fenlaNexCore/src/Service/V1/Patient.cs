// Request and response types of the Service v1 "Patient" calls.
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Components;
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Patient
{
    /// <summary>
    /// Create and update both carry the PatientInfo nested in GetByIdResponse, and
    /// GetListBySenderIdResponse returns an array of it, so one type defines the patient shape
    /// across this namespace.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.PatientInfo Patient { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int PatientId { get; set; }
    }

    public class GetByIdResponse
    {
        public class PatientInfo
        {
            public int Id { get; set; }
            public string Lastname { get; set; }
            public string Firstname { get; set; }
            /// <summary>
            /// DateZero and Gender come from the imported namespaces, not from this one.
            /// </summary>
            public DateZero DateOfBirth { get; set; }
            public Gender Gender { get; set; }
            public int? Age { get; set; }
        }
    }

    /// <summary>
    /// Takes name, birth date, gender, insurant ident and sender ids as separate fields, with no
    /// patient id among them.
    /// </summary>
    public class GetListDetectRequest : TokenRequest
    {
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public DateZero DateOfBirth { get; set; }
        public Gender Gender { get; set; }
        public string InsurantIdent { get; set; }
        /// <summary>
        /// An array, so several senders can be given; an unset value is null.
        /// </summary>
        public int[] SenderIds { get; set; }
    }

    public class GetListDetectResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.PatientInfo Patient { get; set; }
    }

    public class UpdateByIdResponse { }

    public class GetListBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetListBySenderIdResponse
    {
        /// <summary>
        /// Each entry has the same type GetById returns, so code that handles one patient can
        /// handle each element here. The array is null until assigned.
        /// </summary>
        public GetByIdResponse.PatientInfo[] Entries { get; set; }
    }
}
