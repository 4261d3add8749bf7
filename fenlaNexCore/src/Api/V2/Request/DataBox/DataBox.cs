/*
 * Request bodies for the data box calls; both derive from TokenRequest.
 */
namespace fenlaNex.Core.Api.V2.Request.DataBox
{
    public class GetMessagesForExportRequest : TokenRequest
    {
        public int[] DataBoxIds { get; set; }
    }

    public class GetAvailableDataBoxesRequest : TokenRequest { }
}
