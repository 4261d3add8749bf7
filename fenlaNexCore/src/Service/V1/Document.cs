// Request and response types of the Service v1 "Document" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Document
{
    public class GetByIdRequest : TokenRequest
    {
        public int DocumentId { get; set; }
    }

    public class GetByIdResponse { }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }
}
