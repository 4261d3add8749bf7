// Request and response types of the Service v1 "Laboratory" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Laboratory
{
    /// <summary>
    /// The property shares its name with its type, LaboratoryInfo. C# resolves this, and the same
    /// nested type is also sent by UpdateByIdRequest as Laboratory.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryInfo LaboratoryInfo { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    /// <summary>
    /// Nests LaboratoryInfo, which is the single shape used for reading, creating and updating
    /// laboratories in this namespace.
    /// </summary>
    public class GetByIdResponse
    {
        public class LaboratoryInfo { }
    }

    public class GetByIdentRequest : TokenRequest
    {
        /// <summary>
        /// Ident is the string alternative to LaboratoryId for finding a laboratory; an unset value
        /// is null.
        /// </summary>
        public string Ident { get; set; }
    }

    public class GetByIdentResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryInfo Laboratory { get; set; }
    }

    public class UpdateByIdResponse { }

    /// <summary>
    /// Sections and materials, below, are both listed by the same int LaboratoryId, which defaults
    /// to 0 if not set.
    /// </summary>
    public class GetSectionsByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetSectionsByLaboratoryIdResponse { }

    public class GetMaterialsByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetMaterialsByLaboratoryIdResponse { }

    /// <summary>
    /// Adds no members beyond what TokenRequest supplies.
    /// </summary>
    public class GetListRequest : TokenRequest { }

    public class GetListResponse { }
}
