/*
 * Request bodies for the ILaboratory calls, each deriving from TokenRequest. Their fields are
 * named like the parameters of the matching ILaboratory methods, such as the laboratory id or the
 * paging pair of GetRequestDirectoryRequest.
 */
namespace fenlaNex.Core.Api.V2.Request.Laboratory
{
    public class GetLaboratoriesRequest : TokenRequest { }

    public class GetLaboratoryContactRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetLaboratoryMessagesRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    /// <summary>
    /// One page (SkipRequests, RequestCount) of the request directory of a laboratory, filtered by Query.
    /// </summary>
    public class GetRequestDirectoryRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public int SkipRequests { get; set; }
        public int RequestCount { get; set; }
        /// <summary>
        /// May stay null, as the Query parameter of GetRequestDirectoryAsync defaults to null.
        /// </summary>
        public string Query { get; set; }
    }

    public class GetRequestDirectoryRequestDetailsRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetRequestDirectoryRequestDetailsRequestByIdent : TokenRequest
    {
        public string Ident { get; set; }
        public int LaboratoryId { get; set; }
    }
}
