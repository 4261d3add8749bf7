// Request and response types of the Service v1 "Container" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Container
{
    /// <summary>
    /// Requests here extend the Service v1 TokenRequest. Create, update and delete send a whole
    /// ContainerInfo, the type nested in GetByIdResponse. Most of the others send a ContainerId,
    /// and the list request sends a LaboratoryId.
    /// </summary>
    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.ContainerInfo ContainerTemplate { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
    }

    /// <summary>
    /// GetByIdResponse declares no members of its own. It only holds the nested ContainerInfo,
    /// which other requests name as GetByIdResponse.ContainerInfo.
    /// </summary>
    public class GetByIdResponse
    {
        public class ContainerInfo { }
    }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.ContainerInfo Container { get; set; }
    }

    public class UpdateByIdResponse { }

    public class GetListByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetListByLaboratoryIdResponse { }

    public class AddMaterialsByIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
        /// <summary>
        /// Add and remove each take one ContainerId and an array of material ids, so several ids go
        /// in a single request.
        /// </summary>
        public int[] MaterialId { get; set; }
    }

    public class AddMaterialsByIdResponse { }

    public class RemoveMaterialsByIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
        public int[] MaterialId { get; set; }
    }

    public class RemoveMaterialsByIdResponse { }

    public class GetMaterialsByContainerIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
    }

    public class GetMaterialsByContainerIdResponse { }

    public class DeleteByIdRequest : TokenRequest
    {
        public GetByIdResponse.ContainerInfo Container { get; set; }
    }

    public class DeleteByIdResponse { }

    public class GetAvailableMaterialsByContainerIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
        /// <summary>
        /// SearchTerm is a plain string next to the container id and is null when left out.
        /// </summary>
        public string SearchTerm { get; set; }
    }

    public class GetAvailableMaterialsByContainerIdResponse { }

    public class SetPictureByContainerIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
        /// <summary>
        /// PictureData holds raw bytes, and the type sets no image format or size.
        /// </summary>
        public byte[] PictureData { get; set; }
    }

    public class SetPictureByContainerIdResponse { }

    public class GetPictureByContainerIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
    }

    public class GetPictureByContainerIdResponse { }
}
