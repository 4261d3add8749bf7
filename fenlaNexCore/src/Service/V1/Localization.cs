// Request and response types of the Service v1 "Localization" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Localization
{
    /// <summary>
    /// Creation, update and deletion below all carry the nested LocalizationInfo, so any change to
    /// that type alters all three request shapes together.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.LocalizationInfo Localization { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int LocalizationId { get; set; }
    }

    /// <summary>
    /// Hosts LocalizationInfo, the one payload type for localizations in this namespace.
    /// </summary>
    public class GetByIdResponse
    {
        public class LocalizationInfo { }
    }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.LocalizationInfo Localization { get; set; }
    }

    public class UpdateByIdResponse { }

    /// <summary>
    /// Deletion takes a whole LocalizationInfo rather than an int id, unlike GetByIdRequest, which
    /// needs only LocalizationId. A caller must therefore build or fetch the full object before
    /// deleting.
    /// </summary>
    public class DeleteByIdRequest : TokenRequest
    {
        public GetByIdResponse.LocalizationInfo Localization { get; set; }
    }

    public class DeleteByIdResponse { }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }

    /// <summary>
    /// Positions have their own id space: LocalizationPositionId is separate from LocalizationId.
    /// </summary>
    public class GetPositionByIdRequest : TokenRequest
    {
        public int LocalizationPositionId { get; set; }
    }

    /// <summary>
    /// Nests PositionInfo, which the position update, delete and create requests below all carry.
    /// </summary>
    public class GetPositionByIdResponse
    {
        public class PositionInfo { }
    }

    public class UpdatePositionByIdRequest : TokenRequest
    {
        public GetPositionByIdResponse.PositionInfo Position { get; set; }
    }

    public class UpdatePositionByIdResponse { }

    /// <summary>
    /// Like DeleteByIdRequest for localizations, this deletes by passing the whole PositionInfo
    /// object, not an id.
    /// </summary>
    public class DeletePositionByIdRequest : TokenRequest
    {
        public GetPositionByIdResponse.PositionInfo Position { get; set; }
    }

    public class DeletePositionByIdResponse { }

    /// <summary>
    /// Lists the positions of one localization, linking the two id spaces: a LocalizationId goes in
    /// and positions come out.
    /// </summary>
    public class GetPositionsByLocalizationIdRequest : TokenRequest
    {
        public int LocalizationId { get; set; }
    }

    public class GetPositionsByLocalizationIdResponse { }

    public class CreatePositionByTemplateRequest : TokenRequest
    {
        public GetPositionByIdResponse.PositionInfo Position { get; set; }
    }

    public class CreatePositionByTemplateResponse { }

    /// <summary>
    /// Localizations can also be found by a string Ident within a laboratory, so LaboratoryId must
    /// be set alongside it.
    /// </summary>
    public class GetByIdentRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string Ident { get; set; }
    }

    public class GetByIdentResponse { }
}
