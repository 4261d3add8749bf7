// Request and response types of the Service v1 "LaboratorySection" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.LaboratorySection
{
    public class GetByIdRequest : TokenRequest
    {
        public int SectionId { get; set; }
    }

    /// <summary>
    /// Nests LaboratorySectionInfo, which CreateByTemplateRequest below takes as its template.
    /// </summary>
    public class GetByIdResponse
    {
        public class LaboratorySectionInfo { }
    }

    /// <summary>
    /// A section name is looked up within one laboratory, so the same SectionName can be passed
    /// with different LaboratoryId values.
    /// </summary>
    public class GetByNameRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string SectionName { get; set; }
    }

    public class GetByNameResponse { }

    /// <summary>
    /// Finds a section by a test's string ident within a laboratory. SectionId is not needed here.
    /// </summary>
    public class GetByLaboratoryTestIdentRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string LaboratoryTestIdent { get; set; }
    }

    public class GetByLaboratoryTestIdentResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        /// <summary>
        /// Accepts the same nested type that GetById returns, so a fetched section can serve as a
        /// template.
        /// </summary>
        public GetByIdResponse.LaboratorySectionInfo LaboratorySection { get; set; }
    }

    public class CreateByTemplateResponse { }
}
