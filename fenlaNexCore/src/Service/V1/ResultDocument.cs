// Request and response types of the Service v1 "ResultDocument" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.ResultDocument
{
    /// <summary>
    /// This request is keyed by the result id, like GetListByResultIdRequest, and not by a result
    /// document id as GetByIdRequest is.
    /// </summary>
    public class DeleteByResultIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class DeleteByResultIdResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        /// <summary>
        /// The create template is the nested GetByIdResponse.ResultDocumentInfo, declared further
        /// down in this namespace. UpdateByIdRequest sends the same type.
        /// </summary>
        public GetByIdResponse.ResultDocumentInfo ResultDocument { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int ResultDocumentId { get; set; }
    }

    public class GetByIdResponse
    {
        public class ResultDocumentInfo { }
    }

    public class GetListByResultIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class GetListByResultIdResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.ResultDocumentInfo ResultDocument { get; set; }
    }

    public class UpdateByIdResponse { }
}
