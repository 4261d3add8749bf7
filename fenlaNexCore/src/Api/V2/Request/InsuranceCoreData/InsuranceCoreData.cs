/*
 * Request bodies for insurance core data. One looks up by ident, billing area and Vknr; the other
 * searches by query text.
 */
namespace fenlaNex.Core.Api.V2.Request.InsuranceCoreData
{
    public class InsuranceCoreDataRequest : TokenRequest
    {
        public string InsuranceIdent { get; set; }
        public string BillingArea { get; set; }
        public string Vknr { get; set; }
    }

    public class InsuranceCoreDataSearchRequest : TokenRequest
    {
        public string Query { get; set; }
    }
}
