/*
 * Forwards fee-number calls for result data from IResultDataFeeNumber to RestResultDataFeeNumber,
 * casting the receiver and awaiting the matching method with each argument unchanged.
 */
using fenlaNex.Core.Service.V1.ResultDataFeeNumber;
using System.Threading.Tasks;
using GetByIdResponse = fenlaNex.Core.Service.V1.ResultDataFeeNumber.GetByIdResponse;

namespace fenlaNex.Core.Rest
{
    public static class RestResultDataFeeNumberExtensions
    {
        public static async Task<CreateByTemplateResponse> CreateByTemplateAsync(this Api.IResultDataFeeNumber _resultDataFeeNumber, GetByIdResponse.ResultDataFeeNumberInfo resultDataFeeNumber) { return await ((RestResultDataFeeNumber)_resultDataFeeNumber).CreateByTemplateAsync(resultDataFeeNumber); }
        public static async Task<Service.V1.ResultDataFeeNumber.GetByIdResponse> GetByIdAsync(this Api.IResultDataFeeNumber _resultDataFeeNumber, int id) { return await ((RestResultDataFeeNumber)_resultDataFeeNumber).GetByIdAsync(id); }
        public static async Task<GetListByResultDataIdResponse> GetListByResultDataIdAsync(this Api.IResultDataFeeNumber _resultDataFeeNumber, int resultDataId) { return await ((RestResultDataFeeNumber)_resultDataFeeNumber).GetListByResultDataIdAsync(resultDataId); }
        /// <summary>
        /// Named UpdateAsync rather than UpdateByIdAsync, but like those it takes only the info
        /// record, with no separate id argument.
        /// </summary>
        public static async Task<UpdateResponse> UpdateAsync(this Api.IResultDataFeeNumber _resultDataFeeNumber, GetByIdResponse.ResultDataFeeNumberInfo resultDataFeeNumber) { return await ((RestResultDataFeeNumber)_resultDataFeeNumber).UpdateAsync(resultDataFeeNumber); }
        /// <summary>
        /// Takes a result data id, the same key GetListByResultDataIdAsync takes, not the id
        /// GetByIdAsync takes.
        /// </summary>
        public static async Task<Service.V1.ResultDataFeeNumber.DeleteByResultDataIdResponse> DeleteByResultDataIdAsync(this Api.IResultDataFeeNumber _resultDataFeeNumber, int resultDataId) { return await ((RestResultDataFeeNumber)_resultDataFeeNumber).DeleteByResultDataIdAsync(resultDataId); }
    }
}
