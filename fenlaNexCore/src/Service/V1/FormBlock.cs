// Request and response types of the Service v1 "FormBlock" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.FormBlock
{
    /// <summary>
    /// The template type FormBlockInfo is nested in GetByIdResponse below, so a block fetched by id
    /// has exactly the shape this create call accepts.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.FormBlockInfo FormBlock { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int FormBlockId { get; set; }
    }

    public class GetByIdResponse
    {
        public class FormBlockInfo { }
    }

    public class GetListByFormIdRequest : TokenRequest
    {
        public int FormId { get; set; }
    }

    public class GetListByFormIdResponse { }

    public class GetListByMultipleFormIdsRequest : TokenRequest
    {
        /// <summary>
        /// An unset value is null, and the type sets no limit on how many ids are passed or whether
        /// they repeat.
        /// </summary>
        public int[] FormIds { get; set; }
    }

    public class GetListByMultipleFormIdsResponse { }

    public class GetListByRequestIdRequest : TokenRequest
    {
        /// <summary>
        /// Selects blocks by a request id rather than by a form id. The int defaults to 0 when the
        /// caller does not set it.
        /// </summary>
        public int RequestId { get; set; }
    }

    public class GetListByRequestIdResponse { }
}
