// Request and response types of the Service v1 "Profile" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Profile
{
    /// <summary>
    /// Fetches one profile by its int id.
    /// </summary>
    public class GetByIdRequest : TokenRequest
    {
        public int ProfileId { get; set; }
    }

    public class GetByIdResponse { }

    /// <summary>
    /// Each of the three list requests here takes one id array, of laboratories, senders or forms.
    /// An unset array is null, and the types do not drop repeated ids.
    /// </summary>
    public class GetListByMultipleLaboratoryIdsRequest : TokenRequest
    {
        public int[] LaboratoryIds { get; set; }
    }

    public class GetListByMultipleLaboratoryIdsResponse { }

    public class GetListByMultipleSenderIdsRequest : TokenRequest
    {
        public int[] SenderIds { get; set; }
    }

    public class GetListByMultipleSenderIdsResponse { }

    public class GetListByMultipleFormIdsRequest : TokenRequest
    {
        public int[] FormIds { get; set; }
    }

    public class GetListByMultipleFormIdsResponse { }
}
