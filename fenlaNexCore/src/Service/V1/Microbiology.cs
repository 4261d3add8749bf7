// Request and response types of the Service v1 "Microbiology" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.Microbiology
{
    public class GetItemByIdRequest : TokenRequest
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// ItemInfo is shared by the update, create and single-delete requests below, so all three send
    /// the same object shape.
    /// </summary>
    public class GetItemByIdResponse
    {
        public class ItemInfo { }
    }

    public class UpdateItemByIdRequest : TokenRequest
    {
        public GetItemByIdResponse.ItemInfo Item { get; set; }
    }

    public class UpdateItemByIdResponse { }

    public class GetItemListByLaboratoryIdRequest : TokenRequest
    {
        /// <summary>
        /// This request's only field is named Id.
        /// </summary>
        public int Id { get; set; }
    }

    public class GetItemListByLaboratoryIdResponse { }

    /// <summary>
    /// The three ids together select one shortcut. Each int defaults to 0, so a field the caller
    /// leaves unset is sent as 0 rather than left out.
    /// </summary>
    public class GetShortcutByUniqueKeysRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public int LocalizationId { get; set; }
        public int MaterialId { get; set; }
    }

    public class GetShortcutByUniqueKeysResponse { }

    public class CreateItemByTemplateRequest : TokenRequest
    {
        public GetItemByIdResponse.ItemInfo Item { get; set; }
    }

    public class CreateItemByTemplateResponse { }

    /// <summary>
    /// Deletes a single item by passing the full ItemInfo. DeleteItemsByRequestIdRequest below
    /// instead takes just a request id.
    /// </summary>
    public class DeleteItemByIdRequest : TokenRequest
    {
        public GetItemByIdResponse.ItemInfo Item { get; set; }
    }

    public class DeleteItemByIdResponse { }

    public class DeleteItemsByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class DeleteItemsByRequestIdResponse { }

    /// <summary>
    /// Takes a microbiology item id, the reverse direction of DeleteItemsByRequestIdRequest, which
    /// starts from a request id.
    /// </summary>
    public class GetRequestsByIdRequest : TokenRequest
    {
        public int MicrobiologyItemId { get; set; }
    }

    public class GetRequestsByIdResponse { }

    /// <summary>
    /// Links one microbiology item to one request. RemoveRequestByIdRequest below carries the
    /// identical pair of ids to undo such a link.
    /// </summary>
    public class AddRequestByIdRequest : TokenRequest
    {
        public int MicrobiologyItemId { get; set; }
        public int RequestId { get; set; }
    }

    public class AddRequestByIdResponse { }

    /// <summary>
    /// Same two fields as AddRequestByIdRequest, so the same pair of ids can be used to add a link
    /// and then remove it.
    /// </summary>
    public class RemoveRequestByIdRequest : TokenRequest
    {
        public int MicrobiologyItemId { get; set; }
        public int RequestId { get; set; }
    }

    public class RemoveRequestByIdResponse { }
}
