using System;

namespace fenlaNex.Core.Api.V2.Request.News
{
    /// <summary>
    /// Extra information the news list is to carry.
    /// </summary>
    [Flags]
    public enum AdditionalNewsInformationMask
    {
        GetMenuItemParent = 1
    }

    public class GetNewsRequest : TokenRequest
    {
        public int? LaboratoryId { get; set; }
        public AdditionalNewsInformationMask AdditionalInformation { get; set; }
    }
}
