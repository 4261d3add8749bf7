// Request and response types of the Service v1 "ResultDataFeeNumber" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.ResultDataFeeNumber
{
    public class GetByIdRequest : TokenRequest
    {
        public int ResultDataFeeNumberId { get; set; }
    }

    /// <summary>
    /// The info type is nested here and reused by CreateByTemplateRequest and UpdateRequest. Create
    /// and update therefore send the same shape.
    /// </summary>
    public class GetByIdResponse
    {
        public class ResultDataFeeNumberInfo { }
    }

    /// <summary>
    /// This request is keyed by the id of the parent result data, not by a fee number id, just as
    /// GetListByResultDataIdRequest is.
    /// </summary>
    public class DeleteByResultDataIdRequest : TokenRequest
    {
        public int ResultDataId { get; set; }
    }

    public class DeleteByResultDataIdResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.ResultDataFeeNumberInfo ResultDataFeeNumber { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetListByResultDataIdRequest : TokenRequest
    {
        public int ResultDataId { get; set; }
    }

    public class GetListByResultDataIdResponse { }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.ResultDataFeeNumberInfo ResultDataFeeNumber { get; set; }
    }

    public class UpdateResponse { }
}
