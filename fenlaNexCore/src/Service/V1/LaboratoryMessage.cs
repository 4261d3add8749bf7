// Request and response types of the Service v1 "LaboratoryMessage" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.LaboratoryMessage
{
    public class GetByIdRequest : TokenRequest
    {
        public int LaboratoryMessageId { get; set; }
    }

    public class GetByIdResponse { }

    public class DeleteByResultIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class DeleteByResultIdResponse { }
}
