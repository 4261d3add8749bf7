/*
 * Adds async printed-document calls to IPrintedDocument by casting the instance to
 * RestPrintedDocument and awaiting that class's method of the same name. Arguments pass through
 * unchanged, and the response comes back as returned.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.PrintedDocument;
using System.Threading.Tasks;
using fenlaNex.Core.Rest;
using System;
using fenlaNex.Core.Common;

namespace fenlaNex.Core.Rest.Extensions
{
    internal static class RestPrintedDocumentExtensions
    {        
        public static async Task<GetByIdResponse> GetByIdAsync(this IPrintedDocument printedDocument, int printedDocumentId)
        {
            // The explicit cast throws InvalidCastException for any other IPrintedDocument
            // implementation. A null receiver fails with NullReferenceException when the method is
            // called.
            return await ((RestPrintedDocument)printedDocument).GetByIdAsync(printedDocumentId);
        }


        /// <summary>
        /// _printedDocument is the receiver; printedDocument is the get-by-id info object forwarded
        /// as the template.
        /// </summary>
        public static async Task<CreateByTemplateResponse> CreateByTemplateAsync(this IPrintedDocument _printedDocument, GetByIdResponse.PrintedDocumentInfo printedDocument)
        {
            return await ((RestPrintedDocument)_printedDocument).CreateByTemplateAsync(printedDocument);
        }


        public static async Task<GetListByLaboratoryOrderIdResponse> GetListByLaboratoryOrderIdAsync(this IPrintedDocument printedDocument, int laboratoryOrderId)
        {
            return await ((RestPrintedDocument)printedDocument).GetListByLaboratoryOrderIdAsync(laboratoryOrderId);
        }

        public static async Task<UpdateByIdResponse> UpdateByIdAsync(this IPrintedDocument _printedDocument, GetByIdResponse.PrintedDocumentInfo printedDocument)
        {
            return await ((RestPrintedDocument)_printedDocument).UpdateByIdAsync(printedDocument);
        }

        /// <summary>
        /// Both arrays are forwarded as given, with no null or empty check here.
        /// </summary>
        public static async Task<GetListByMultipleSenderIdsResponse> GetListByMultipleSenderIdsAsync(this IPrintedDocument _printedDocument, int[] senderIds, fenlaNex.Core.Common.PrintedDocument.SigningStatus[] signingStatus)
        {
            return await ((RestPrintedDocument)_printedDocument).GetListByMultipleSenderIdsAsync(senderIds, signingStatus);
        }
    }
}
