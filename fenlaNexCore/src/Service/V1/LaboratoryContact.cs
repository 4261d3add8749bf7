// Request and response types of the Service v1 "LaboratoryContact" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.LaboratoryContact
{
    public class GetByIdRequest : TokenRequest
    {
        public int LaboratoryContactId { get; set; }
    }

    /// <summary>
    /// LaboratoryContactInfo is used both as the create template and as the update payload, so
    /// those two calls always accept the same fields.
    /// </summary>
    public class GetByIdResponse
    {
        public class LaboratoryContactInfo { }
    }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }

    /// <summary>
    /// Takes a whole contact object rather than an id; the create and update requests below differ
    /// only in their class name.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryContactInfo LaboratoryContact { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryContactInfo LaboratoryContact { get; set; }
    }

    public class UpdateByIdResponse { }

    /// <summary>
    /// Carries a laboratory id together with a list of its contacts' ids.
    /// </summary>
    public class SetOrderByIdsRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        /// <summary>
        /// An unset value is null. This type does not check that the ids belong to LaboratoryId or
        /// that none repeat, so for example [7, 3, 7] passes through unchanged.
        /// </summary>
        public int[] OrderedLaboratoryContactIds { get; set; }
    }

    public class SetOrderByIdsResponse { }
}
