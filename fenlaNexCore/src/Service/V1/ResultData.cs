// Request and response types of the Service v1 "ResultData" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.ResultData
{
    public class CreateByTemplateRequest : TokenRequest
    {
        /// <summary>
        /// The data travels as the ResultDataInfo type nested in GetByIdResponse, the same type
        /// UpdateRequest sends.
        /// </summary>
        public GetByIdResponse.ResultDataInfo ResultData { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int ResultDataId { get; set; }
    }

    public class GetByIdResponse
    {
        /// <summary>
        /// Nested so that the create and update requests share one shape with the GetById answer.
        /// </summary>
        public class ResultDataInfo { }
    }

    /// <summary>
    /// Finds a value by its result id together with a test ident, not by its own id.
    /// </summary>
    public class GetByLaboratoryTestIdentRequest : TokenRequest
    {
        public int ResultId { get; set; }
        public string LaboratoryTestIdent { get; set; }
    }

    public class GetByLaboratoryTestIdentResponse { }

    public class GetListByResultIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class GetListByResultIdResponse { }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.ResultDataInfo ResultData { get; set; }
    }

    public class UpdateResponse { }

    /// <summary>
    /// The LaboratoryMessage namespace has a request with the same name; the namespace keeps the
    /// two apart.
    /// </summary>
    public class DeleteByResultIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class DeleteByResultIdResponse { }
}
