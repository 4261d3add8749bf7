// Request and response types of the Service v1 "ResultMaterial" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.ResultMaterial
{
    public class GetByIdRequest : TokenRequest
    {
        public int ResultMaterialId { get; set; }
    }

    public class GetByIdResponse { }

    public class GetListByResultIdRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class GetListByResultIdResponse { }
}
