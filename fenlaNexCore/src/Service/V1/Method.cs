// Request and response types of the Service v1 "Method" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Method
{
    /// <summary>
    /// Here the key property is named simply Id, unlike the longer names such as MaterialId used in
    /// the other namespaces.
    /// </summary>
    public class GetByIdRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// Nests MethodInfo, the shared payload of UpdateRequest and CreateByTemplateRequest.
    /// </summary>
    public class GetByIdResponse
    {
        public class MethodInfo { }
    }

    /// <summary>
    /// Sends a whole MethodInfo. Its name lacks the ById suffix that most update requests in this
    /// service carry.
    /// </summary>
    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.MethodInfo Method { get; set; }
    }

    public class UpdateResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.MethodInfo Method { get; set; }
    }

    public class CreateByTemplateResponse { }

    /// <summary>
    /// Methods are listed per request id.
    /// </summary>
    public class GetListByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetListByRequestIdResponse { }

    public class DeleteByIdRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    public class DeleteByIdResponse { }
}
