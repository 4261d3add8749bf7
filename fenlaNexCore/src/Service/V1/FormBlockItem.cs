// Request and response types of the Service v1 "FormBlockItem" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.FormBlockItem
{
    public class CreateByTemplateRequest : TokenRequest
    {
        /// <summary>
        /// Reuses the FormBlockItemInfo nested in GetByIdResponse, so what GetById returns can be
        /// sent back as a template. Editing that nested type changes both calls.
        /// </summary>
        public GetByIdResponse.FormBlockItemInfo FormBlockItem { get; set; }
    }

    public class CreateByTemplateResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int FormBlockItemId { get; set; }
    }

    public class GetByIdResponse
    {
        public class FormBlockItemInfo { }
    }

    public class GetListByFormBlockIdRequest : TokenRequest
    {
        /// <summary>
        /// A single parent block id; the multi-id variant below takes an array of the same ids
        /// instead.
        /// </summary>
        public int FormBlockId { get; set; }
    }

    public class GetListByFormBlockIdResponse { }

    public class GetListByMultipleFormBlockIdsRequest : TokenRequest
    {
        /// <summary>
        /// An unset value is null, and nothing here requires the ids to be distinct.
        /// </summary>
        public int[] FormBlockIds { get; set; }
    }

    public class GetListByMultipleFormBlockIdsResponse { }
}
