// Request and response types of the Service v1 "Order" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Order
{
    public class GetByIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    /// <summary>
    /// Nests OrderInfo, which both CreateByTemplateRequest and UpdateByIdRequest carry as Order.
    /// </summary>
    public class GetByIdResponse
    {
        public class OrderInfo { }
    }

    /// <summary>
    /// A separate type from LaboratoryOrder's ListFilter; GetListRequest in this namespace binds to
    /// this one.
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

    public class GetListBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetListBySenderIdResponse { }

    public class GetListByPatientIdRequest : TokenRequest
    {
        public int PatientId { get; set; }
    }

    public class GetListByPatientIdResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.OrderInfo Order { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.OrderInfo Order { get; set; }
        /// <summary>
        /// Defaults to false when not set, so a caller that leaves it out sends false.
        /// </summary>
        public bool IgnoreModification { get; set; }
    }

    public class UpdateByIdResponse { }

    /// <summary>
    /// Approval needs only the order's int id, not the full OrderInfo.
    /// </summary>
    public class ApproveByIdRequest : TokenRequest
    {
        public int OrderId { get; set; }
    }

    public class ApproveByIdResponse { }

    public class GetListByMultipleOrderGuidRequest : TokenRequest
    {
        /// <summary>
        /// A string, so the type itself does not check that it parses as a GUID.
        /// </summary>
        public string MultipleOrderGuid { get; set; }
        public CancellationOptionType CancellationOption { get; set; }
        /// <summary>
        /// The enum has one member, CancelExistingOrders, with value 0. An unset CancellationOption
        /// therefore already equals CancelExistingOrders.
        /// </summary>
        public enum CancellationOptionType { CancelExistingOrders }
    }

    public class GetListByMultipleOrderGuidResponse { }
}
