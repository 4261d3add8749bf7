/*
 * Forwards result-document calls from IResultDocument to RestResultDocument by casting the
 * receiver and awaiting the matching method; arguments and responses pass through unchanged.
 */
using fenlaNex.Core.Service.V1.ResultDocument;
using System.Threading.Tasks;
using GetByIdResponse = fenlaNex.Core.Service.V1.ResultDocument.GetByIdResponse;
using GetListByResultIdResponse = fenlaNex.Core.Service.V1.ResultDocument.GetListByResultIdResponse;

namespace fenlaNex.Core.Rest
{
    public static class RestResultDocumentExtensions
    {
        public static async Task<CreateByTemplateResponse> CreateByTemplateAsync(this Api.IResultDocument _resultDocument, GetByIdResponse.ResultDocumentInfo resultDocument) { return await ((RestResultDocument)_resultDocument).CreateByTemplateAsync(resultDocument); }
        public static async Task<GetByIdResponse> GetByIdAsync(this Api.IResultDocument resultDocument, int id) { return await ((RestResultDocument)resultDocument).GetByIdAsync(id); }
        public static async Task<GetListByResultIdResponse> GetListByResultIdAsync(this Api.IResultDocument resultDocument, int resultId) { return await ((RestResultDocument)resultDocument).GetListByResultIdAsync(resultId); }
        public static async Task<UpdateByIdResponse> UpdateByIdAsync(this Api.IResultDocument _resultDocument, GetByIdResponse.ResultDocumentInfo resultDocument) { return await ((RestResultDocument)_resultDocument).UpdateByIdAsync(resultDocument); }
        /// <summary>
        /// Keyed by result id, like GetListByResultIdAsync, not by the single id GetByIdAsync
        /// takes.
        /// </summary>
        public static async Task<Service.V1.ResultDocument.DeleteByResultIdResponse> DeleteByResultIdAsync(this Api.IResultDocument resultDocument, int resultId) { return await ((RestResultDocument)resultDocument).DeleteByResultIdAsync(resultId); }
    }
}
