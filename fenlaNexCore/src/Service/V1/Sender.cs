// Request and response types of the Service v1 "Sender" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Sender
{
    /// <summary>
    /// DoctorIds is an array, so one call adds several doctors to a sender. The localization
    /// restriction calls below take a single LocalizationId each.
    /// </summary>
    public class AddDoctorsByIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
        public int[] DoctorIds { get; set; }
    }

    public class AddDoctorsByIdResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        /// <summary>
        /// This property is named SenderInfo here but Sender in UpdateRequest. With default JSON
        /// naming, the two calls therefore send the same type under different member names.
        /// </summary>
        public GetByIdResponse.SenderInfo SenderInfo { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetByIdResponse
    {
        public class SenderInfo
        {
            /// <summary>
            /// Id is the only member declared on SenderInfo. GetListResponse.Entries holds an array
            /// of this same type.
            /// </summary>
            public int Id { get; set; }
        }
    }

    public class GetByLaboratoryCustomerNumberRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        /// <summary>
        /// CustomerNumber is a string paired with LaboratoryId, so leading zeros or letters in it
        /// are kept as given.
        /// </summary>
        public string CustomerNumber { get; set; }
    }

    public class GetByLaboratoryCustomerNumberResponse { }

    public class GetListRequest : TokenRequest { }

    public class GetListResponse
    {
        public GetByIdResponse.SenderInfo[] Entries { get; set; }
    }

    public class GetListByMultipleIdsRequest : TokenRequest
    {
        public int[] SenderIds { get; set; }
    }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }

    public class GetListForLaboratoryByBSNRRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        /// <summary>
        /// The BSNR is sent as a string next to the laboratory id, in the same way as
        /// CustomerNumber above.
        /// </summary>
        public string Bsnr { get; set; }
    }

    public class GetListForLaboratoryByBSNRResponse { }

    public class GetRestrictedLocalizationsBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetRestrictedLocalizationsBySenderIdResponse { }

    /// <summary>
    /// Adding and removing a restriction take the same two ids, SenderId and LocalizationId. The
    /// same pair is used for both.
    /// </summary>
    public class AddLocalizationRestrictionBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
        public int LocalizationId { get; set; }
    }

    public class AddLocalizationRestrictionBySenderIdResponse { }

    public class RemoveLocalizationRestrictionBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
        public int LocalizationId { get; set; }
    }

    public class RemoveLocalizationRestrictionBySenderIdResponse { }

    public class UpdateRequest : TokenRequest
    {
        public GetByIdResponse.SenderInfo Sender { get; set; }
    }

    public class UpdateResponse { }
}
