// Request and response types of the Service v1 "Result" calls.
using System;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Result
{
    /// <summary>
    /// Creating a result sends a whole ResultInfo as its template. UpdateRequest sends the same
    /// nested type.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.ResultInfo Result { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class GetByIdResponse
    {
        public ResultInfo Result { get; set; }
        public class ResultInfo
        {
            public int Id { get; set; }
            public PatientInfo Patient { get; set; }
            /// <summary>
            /// The patient is carried twice, as the nested PatientInfo and as PatientId, and each
            /// is set on its own.
            /// </summary>
            public int PatientId { get; set; }
            public string LabNo { get; set; }
            /// <summary>
            /// Both dates are nullable, so a result without a laboratory or report date holds null
            /// instead of DateTime.MinValue.
            /// </summary>
            public DateTime? LabDate { get; set; }
            public DateTime? ReportDate { get; set; }
        }
        public class PatientInfo { }
    }

    public class GetListFindRequest : TokenRequest
    {
        /// <summary>
        /// SenderId and PatientId are plain ints, so an unset id holds 0. LaboratoryDate, by
        /// contrast, can be left null.
        /// </summary>
        public int SenderId { get; set; }
        public int PatientId { get; set; }
        public string LaboratoryNumber { get; set; }
        public DateTime? LaboratoryDate { get; set; }
        /// <summary>
        /// TypeOfResult comes from the imported Api v2 common namespace, although this is a Service
        /// v1 call.
        /// </summary>
        public TypeOfResult TypeOfResult { get; set; }
    }

    public class GetListFindResponse { }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.ResultInfo Result { get; set; }
    }

    public class UpdateResponse { }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public FilterOptions Options { get; set; }
        /// <summary>
        /// FilterOptions is nested in the request itself, unlike this file's ResultInfo and
        /// PatientInfo, which sit in GetByIdResponse.
        /// </summary>
        public class FilterOptions { }
    }

    public class GetListByLaboratoryIdResponse { }

    public class SetConfirmedByIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class SetConfirmedByIdResponse { }

    public class DeleteByIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class DeleteByIdResponse { }
}
