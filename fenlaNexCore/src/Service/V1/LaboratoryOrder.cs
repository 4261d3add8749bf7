// Request and response types of the Service v1 "LaboratoryOrder" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.LaboratoryOrder
{
    public class GetByIdRequest : TokenRequest
    {
        public int LaboratoryOrderId { get; set; }
    }

    /// <summary>
    /// LaboratoryOrderInfo is nested here and reused as the payload of both UpdateByIdRequest and
    /// CreateByTemplateRequest.
    /// </summary>
    public class GetByIdResponse
    {
        public class LaboratoryOrderInfo { }
    }

    /// <summary>
    /// This ListFilter is distinct from the ListFilter in the Order namespace. GetListRequest below
    /// binds to this one because it is declared in the same namespace.
    /// </summary>
    public class ListFilter { }

    public class GetListRequest : TokenRequest
    {
        /// <summary>
        /// Null unless the caller assigns a filter.
        /// </summary>
        public ListFilter Filter { get; set; }
    }

    public class GetListResponse { }

    public class GetListByOrderIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class GetListByOrderIdResponse { }

    /// <summary>
    /// Looks up one order by three values: laboratory, order number and patient. For example,
    /// LaboratoryId 4, OrderNo "A12" and PatientId 9 must all be set, because the ints default to
    /// 0.
    /// </summary>
    public class GetByOrderNoRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string OrderNo { get; set; }
        public int PatientId { get; set; }
    }

    public class GetByOrderNoResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryOrderInfo LaboratoryOrder { get; set; }
    }

    public class UpdateByIdResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryOrderInfo LaboratoryOrder { get; set; }
    }

    public class CreateByTemplateResponse { }

    /// <summary>
    /// Takes the same LaboratoryId and OrderNo as GetByOrderNoRequest but no PatientId, and its
    /// name marks it as a list call rather than a single lookup.
    /// </summary>
    public class GetListByOrderNoRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string OrderNo { get; set; }
    }

    public class GetListByOrderNoResponse { }
}
