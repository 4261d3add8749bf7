// Request and response types of the Service v1 "Form" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Form
{
    /// <summary>
    /// The template is a FormInfo. GetByIdResponse returns the same nested type and
    /// UpdateByIdRequest sends it too. A form read through GetById can therefore be passed here as
    /// it is, and any change to FormInfo reshapes all three payloads at once.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.FormInfo FormTemplate { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int FormId { get; set; }
    }

    /// <summary>
    /// Holds FormInfo as a nested type, so the create and update requests in this namespace refer
    /// to it as GetByIdResponse.FormInfo.
    /// </summary>
    public class GetByIdResponse
    {
        public class FormInfo { }
    }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }

    public class GetListByMultipleIdsRequest : TokenRequest
    {
        /// <summary>
        /// An unset array is null, and nothing in this type rejects an empty array or repeated ids.
        /// </summary>
        public int[] FormIds { get; set; }
    }

    public class GetListByMultipleIdsResponse { }

    public class GetListByMultipleOrderIdsRequest : TokenRequest
    {
        /// <summary>
        /// These are order ids, not form ids: the forms are selected through their orders.
        /// </summary>
        public int[] OrderIds { get; set; }
    }

    public class GetListByMultipleOrderIdsResponse { }

    public class GetListBySenderIdRequest : TokenRequest
    {
        public int SenderId { get; set; }
    }

    public class GetListBySenderIdResponse { }

    public class GetListByMultipleSenderIdsRequest : TokenRequest
    {
        /// <summary>
        /// The plural form of GetListBySenderIdRequest; like the other id arrays here, an unset
        /// value is null.
        /// </summary>
        public int[] SenderIds { get; set; }
    }

    public class GetListByMultipleSenderIdsResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.FormInfo Form { get; set; }
    }

    public class UpdateByIdResponse { }
}
