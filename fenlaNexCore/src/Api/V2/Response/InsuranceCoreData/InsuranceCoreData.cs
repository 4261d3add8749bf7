/*
 * Empty V2 response body for insurance core data, with no members.
 */
namespace fenlaNex.Core.Api.V2.Response.InsuranceCoreData
{
    public class InsuranceCoreDataResponse { }
}
