// Request and response types of the Service v1 "NormalRange" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.NormalRange
{
    public class GetListByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetListByRequestIdResponse { }

    /// <summary>
    /// Deletes by request id, which can cover several ranges in one call; DeleteByIdRequest below
    /// targets a single range by its own Id.
    /// </summary>
    public class DeleteByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class DeleteByRequestIdResponse { }

    /// <summary>
    /// Uses the NormalRangeInfo nested in GetByIdResponse at the end of this file. C# allows the
    /// reference before the declaration.
    /// </summary>
    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.NormalRangeInfo NormalRange { get; set; }
    }

    public class UpdateResponse { }

    /// <summary>
    /// Takes the same nested type as UpdateRequest, so create and update payloads cannot drift
    /// apart.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.NormalRangeInfo NormalRange { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class DeleteByIdRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    public class DeleteByIdResponse { }

    /// <summary>
    /// Declared last but used by the update and create requests above; it exists here to host
    /// NormalRangeInfo.
    /// </summary>
    public class GetByIdResponse
    {
        public class NormalRangeInfo { }
    }
}
