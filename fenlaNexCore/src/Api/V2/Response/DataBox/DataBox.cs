/*
 * Empty V2 response bodies of two DataBox calls, with no members.
 */
namespace fenlaNex.Core.Api.V2.Response.DataBox
{
    public class GetMessagesForExportResponse { }

    public class GetAvailableDataBoxesResponse { }
}
