// Request and response types of the Service v1 "Material" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Material
{
    /// <summary>
    /// The template is MaterialInfo, nested in GetByIdResponse, and UpdateByIdRequest also sends
    /// it, so a fetched material fits both calls.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.MaterialInfo Material { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int MaterialId { get; set; }
    }

    public class GetByIdResponse
    {
        public class MaterialInfo { }
    }

    /// <summary>
    /// A material ident string only names a material together with LaboratoryId; the int defaults
    /// to 0 if left unset.
    /// </summary>
    public class GetByIdentRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string MaterialIdent { get; set; }
    }

    public class GetByIdentResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.MaterialInfo Material { get; set; }
    }

    public class UpdateByIdResponse { }

    /// <summary>
    /// Lists materials for several request ids in one call. An unset array is null, and repeats are
    /// not filtered by this type.
    /// </summary>
    public class GetListByMultipleRequestIdsRequest : TokenRequest
    {
        public int[] RequestIds { get; set; }
    }

    public class GetListByMultipleRequestIdsResponse { }

    /// <summary>
    /// Lists every material for one laboratory, as opposed to GetByIdentRequest above, which finds
    /// one material by ident.
    /// </summary>
    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }
}
