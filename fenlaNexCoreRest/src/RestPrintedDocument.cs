/*
 * Bridges printed-document operations to a remote controller named "PrintedDocument". The
 * operations are creating a document from a template, fetching one by id, listing by laboratory
 * order or by sender ids with signing statuses, and updating by id. Each operation has an async
 * method and a blocking method that build the same request. Both pass Service, v1, the controller
 * name and the blocking method's name to the RestCoreFramework supplied at construction. Create
 * and update both take a GetByIdResponse.PrintedDocumentInfo, so a document read through GetById
 * can be changed and sent back in the same shape. This class is internal, unlike the other
 * wrappers here.
 */
using System.Threading.Tasks;
using PrintedDocumentService = fenlaNex.Core.Service.V1.PrintedDocument;

namespace fenlaNex.Core.Rest
{
    /// <inheritdoc />
    internal class RestPrintedDocument : Api.IPrintedDocument
    {
        /// <summary>
        /// Every call in this class passes this value as the controller, so changing it affects all
        /// operations at once.
        /// </summary>
        private const string RemoteControllerName = "PrintedDocument";

        /// <summary>
        /// The whole PrintedDocumentInfo object is passed as PrintedDocument alongside the token,
        /// with no checks in this method. The remote name "CreateByTemplate" comes from nameof of
        /// the blocking method.
        /// </summary>
        public async Task<PrintedDocumentService.CreateByTemplateResponse> CreateByTemplateAsync(PrintedDocumentService.GetByIdResponse.PrintedDocumentInfo printedDocument)
        => await Framework.CallRestFunctionAsync<PrintedDocumentService.CreateByTemplateResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(CreateByTemplate),
                    new PrintedDocumentService.CreateByTemplateRequest
                    {
                        Token = Framework.AuthenticationToken, PrintedDocument = printedDocument
                    });

        /// <summary>
        /// The id is sent as PrintedDocumentId. Because this method uses nameof(GetById), both
        /// forms address the remote name "GetById".
        /// </summary>
        public async Task<PrintedDocumentService.GetByIdResponse> GetByIdAsync(int printedDocumentId)
        => await Framework.CallRestFunctionAsync<PrintedDocumentService.GetByIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetById),
                    new PrintedDocumentService.GetByIdRequest
                    {
                        Token             = Framework.AuthenticationToken,
                        PrintedDocumentId = printedDocumentId
                    });

        /// <summary>
        /// To list by laboratory order, laboratoryOrderId is copied into LaboratoryOrderId, and the
        /// token is read from the framework at call time.
        /// </summary>
        public async Task<PrintedDocumentService.GetListByLaboratoryOrderIdResponse> GetListByLaboratoryOrderIdAsync(int laboratoryOrderId)
        => await Framework.CallRestFunctionAsync<PrintedDocumentService.GetListByLaboratoryOrderIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByLaboratoryOrderId),
                    new PrintedDocumentService.GetListByLaboratoryOrderIdRequest
                    {
                        Token = Framework.AuthenticationToken, LaboratoryOrderId = laboratoryOrderId
                    });

        /// <summary>
        /// The request carries the token, the sender ids and SigningStatus.
        /// </summary>
        public async Task<PrintedDocumentService.GetListByMultipleSenderIdsResponse> GetListByMultipleSenderIdsAsync(int[] senderIds, Common.PrintedDocument.SigningStatus[] signingStatus)
        => await Framework.CallRestFunctionAsync<PrintedDocumentService.GetListByMultipleSenderIdsResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(GetListByMultipleSenderIds),
                    new PrintedDocumentService.GetListByMultipleSenderIdsRequest
                    {
                        Token = Framework.AuthenticationToken, SenderIds = senderIds, SigningStatus = signingStatus
                    });

        /// <summary>
        /// This takes the same PrintedDocumentInfo type that GetById returns inside its response,
        /// so an object from a GetById response can be changed and passed here directly.
        /// </summary>
        public async Task<PrintedDocumentService.UpdateByIdResponse> UpdateByIdAsync(PrintedDocumentService.GetByIdResponse.PrintedDocumentInfo printedDocument)
        => await Framework.CallRestFunctionAsync<PrintedDocumentService.UpdateByIdResponse>(
                    RemoteImplementationType.Service,
                    RemoteApiLevelType.v1,
                    RemoteControllerName,
                    nameof(UpdateById),
                    new PrintedDocumentService.UpdateByIdRequest
                    {
                        Token = Framework.AuthenticationToken, PrintedDocument = printedDocument
                    });

        // ReSharper disable once InconsistentNaming
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can build the wrapper,
        /// and it must hand over the framework that all calls use.
        /// </summary>
        internal RestPrintedDocument(RestCoreFramework framework)
        {
            // Rejecting null here surfaces the problem at construction, with the parameter name,
            // instead of at the first remote call.
            if (framework == null)
                throw new System.ArgumentNullException(nameof(framework));

            // The only assignment of Framework in this class, so every later call reads its token
            // and sends through this same instance.
            Framework = framework;
        }

        /// <summary>
        /// This is the blocking twin of CreateByTemplateAsync. The request is identical, and the
        /// response or any exception comes back directly instead of through a task.
        /// </summary>
        public PrintedDocumentService.CreateByTemplateResponse CreateByTemplate(PrintedDocumentService.GetByIdResponse.PrintedDocumentInfo printedDocument)
        => Framework.CallRestFunction<PrintedDocumentService.CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(CreateByTemplate),
                new PrintedDocumentService.CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken, PrintedDocument = printedDocument
                });

        /// <summary>
        /// This sends the same GetByIdRequest as the async form, and its response carries the
        /// PrintedDocumentInfo that CreateByTemplate and UpdateById accept.
        /// </summary>
        public PrintedDocumentService.GetByIdResponse GetById(int printedDocumentId)
        => Framework.CallRestFunction<PrintedDocumentService.GetByIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetById),
                new PrintedDocumentService.GetByIdRequest
                {
                    Token             = Framework.AuthenticationToken,
                    PrintedDocumentId = printedDocumentId
                });

        /// <summary>
        /// The LaboratoryOrderId request is the same as in GetListByLaboratoryOrderIdAsync, sent
        /// under the remote name "GetListByLaboratoryOrderId".
        /// </summary>
        public PrintedDocumentService.GetListByLaboratoryOrderIdResponse GetListByLaboratoryOrderId(int laboratoryOrderId)
        => Framework.CallRestFunction<PrintedDocumentService.GetListByLaboratoryOrderIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByLaboratoryOrderId),
                new PrintedDocumentService.GetListByLaboratoryOrderIdRequest
                {
                    Token = Framework.AuthenticationToken, LaboratoryOrderId = laboratoryOrderId
                });

        /// <summary>
        /// As in the asynchronous form, the token, senderIds and signingStatus are put into the request.
        /// </summary>
        public PrintedDocumentService.GetListByMultipleSenderIdsResponse GetListByMultipleSenderIds(int[] senderIds, Common.PrintedDocument.SigningStatus[] signingStatus)
        => Framework.CallRestFunction<PrintedDocumentService.GetListByMultipleSenderIdsResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(GetListByMultipleSenderIds),
                new PrintedDocumentService.GetListByMultipleSenderIdsRequest
                {
                    Token = Framework.AuthenticationToken, SenderIds = senderIds, SigningStatus = signingStatus
                });

        /// <summary>
        /// The PrintedDocumentInfo is passed through unchanged as PrintedDocument. Which document
        /// is updated depends on the data inside that object, since no separate id parameter is
        /// sent.
        /// </summary>
        public PrintedDocumentService.UpdateByIdResponse UpdateById(PrintedDocumentService.GetByIdResponse.PrintedDocumentInfo printedDocument)
        => Framework.CallRestFunction<PrintedDocumentService.UpdateByIdResponse>(
                RemoteImplementationType.Service,
                RemoteApiLevelType.v1,
                RemoteControllerName,
                nameof(UpdateById),
                new PrintedDocumentService.UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken, PrintedDocument = printedDocument
                });
    }
}
