// Request and response types of the Service v1 "InsuranceCoreData" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.InsuranceCoreData
{
    public class GetByIdRequest : TokenRequest
    {
        public int InsuranceCoreDataId { get; set; }
    }

    public class GetByIdResponse { }

    /// <summary>
    /// The lookup key is a print name held as a string. The type does no trimming or case handling,
    /// so the text is passed exactly as set.
    /// </summary>
    public class GetBillingAreaByPrintNameRequest : TokenRequest
    {
        public string PrintName { get; set; }
    }

    public class GetBillingAreaByPrintNameResponse { }

    public class GetInsuranceIdentListByInsuranceCoreDataIdRequest : TokenRequest
    {
        public int InsuranceCoreDataId { get; set; }
    }

    public class GetInsuranceIdentListByInsuranceCoreDataIdResponse { }

    /// <summary>
    /// Keyed by a string BillingVknr rather than by an int id. This type checks neither its length
    /// nor its format.
    /// </summary>
    public class GetByBillingVknrRequest : TokenRequest
    {
        public string BillingVknr { get; set; }
    }

    public class GetByBillingVknrResponse { }

    /// <summary>
    /// ZipCode is a string, so leading zeros survive, as in "01067", which an int would turn into
    /// 1067.
    /// </summary>
    public class GetZipInformationByZipCodeRequest : TokenRequest
    {
        public string ZipCode { get; set; }
    }

    public class GetZipInformationByZipCodeResponse { }

    public class GetInsuranceIdentByIdRequest : TokenRequest
    {
        public int InsuranceIdentId { get; set; }
    }

    public class GetInsuranceIdentByIdResponse { }

    /// <summary>
    /// Takes the identifier as text; compare GetInsuranceIdentByIdRequest above, which reaches a
    /// similar record through its int id.
    /// </summary>
    public class GetByInsuranceIdentRequest : TokenRequest
    {
        public string InsuranceIdent { get; set; }
    }

    public class GetByInsuranceIdentResponse { }

    /// <summary>
    /// The only member is the nested ZipInformation type; the class itself declares no property
    /// that holds ZipInformation values.
    /// </summary>
    public class ImportZipInformationRequest : TokenRequest
    {
        public class ZipInformation { }
    }

    public class ImportZipInformationResponse { }
}
