/*
 * Adds async extension methods on IOrder that each cast the receiver to RestOrder, await the
 * method of the same name there, and return its response unchanged. Every argument, the optional
 * ones included, is passed on explicitly, so any defaults declared on RestOrder's own methods are
 * never used on this path. No argument is checked or converted on the way through.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Request.Order;
using fenlaNex.Core.Api.V2.Request.Order.Prepare;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Order;
using fenlaNex.Core.Service.V1.Order;
using System.Threading.Tasks;
using GetByIdResponse = fenlaNex.Core.Service.V1.Order.GetByIdResponse;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// An IOrder of any other type makes each method throw InvalidCastException, and a null
    /// receiver gives a NullReferenceException; because the methods are async, both reach the
    /// caller when the returned task is awaited. Optional values are compiled into each call site,
    /// so callers compiled earlier keep the old default until they are rebuilt.
    /// </summary>
    public static class RestOrderExtensions
    {
        /// <summary>
        /// The optional arguments keep their defaults here: empty strings for sender, doctor and
        /// push connection, InitStep.NewOrder, DocumentFormat.Pdf and a null user agent. Changing a
        /// default here changes what every caller that leaves the argument out sends.
        /// </summary>
        public static async Task<OrderPrepareResponse> PrepareAsync(this IOrder order, string username, string password, string deviceKey, string deviceName, string deviceModel, string operatingSystem, string operatingSystemVersion, string additionalInformation, string creatorIdent, string creatorType, string creatorFriendlyName, OrderPrepare[] orderData, LayoutEngine layoutEngine, string senderId = "", string doctorId = "", InitStep entryPoint = InitStep.NewOrder, string pushConnectionId = "", DocumentFormat documentFormat = DocumentFormat.Pdf, string userAgent = null) { return await ((RestOrder)order).PrepareAsync(username, password, deviceKey, deviceName, deviceModel, operatingSystem, operatingSystemVersion, additionalInformation, creatorIdent, creatorType, creatorFriendlyName, orderData, layoutEngine, senderId, doctorId, entryPoint, pushConnectionId, documentFormat, userAgent); }
        /// <summary>
        /// Here layoutEngine comes before additionalInformation, the reverse of PrepareAsync, so a
        /// positional caller moving between the two must reorder; only userAgent is optional and
        /// defaults to null.
        /// </summary>
        public static async Task<MarkDocumentAsPrintedResponse> MarkDocumentAsPrintedAsync(this IOrder order, string username, string password, string deviceKey, string deviceName, string deviceModel, string operatingSystem, string operatingSystemVersion, LayoutEngine layoutEngine, string additionalInformation, string documentId, string userAgent = null) { return await ((RestOrder)order).MarkDocumentAsPrintedAsync(username, password, deviceKey, deviceName, deviceModel, operatingSystem, operatingSystemVersion, layoutEngine, additionalInformation, documentId, userAgent); }
        /// <summary>
        /// Takes the same credential and device fields as PrepareAsync but no creator, layout or
        /// order data.
        /// </summary>
        public static async Task<GetAvailableDocumentTypesResponse> GetAvailableDocumentTypesAsync(this IOrder order, string username, string password, string deviceKey, string deviceName, string deviceModel, string operatingSystem, string operatingSystemVersion, string additionalInformation, string userAgent = null) { return await ((RestOrder)order).GetAvailableDocumentTypesAsync(username, password, deviceKey, deviceName, deviceModel, operatingSystem, operatingSystemVersion, additionalInformation, userAgent); }
        public static async Task<Service.V1.Order.GetByIdResponse> GetByIdAsync(this IOrder order, int id) { return await ((RestOrder)order).GetByIdAsync(id); }
        public static async Task<GetListResponse> GetListAsync(this IOrder order, Service.V1.Order.ListFilter filter) { return await ((RestOrder)order).GetListAsync(filter); }
        public static async Task<GetListBySenderIdResponse> GetListBySenderIdAsync(this IOrder order, int senderId) { return await ((RestOrder)order).GetListBySenderIdAsync(senderId); }
        public static async Task<GetListByPatientIdResponse> GetListByPatientIdAsync(this IOrder order, int patientId) { return await ((RestOrder)order).GetListByPatientIdAsync(patientId); }
        /// <summary>
        /// Here _order is the service being extended and order is the OrderInfo record sent as the
        /// template.
        /// </summary>
        public static async Task<Service.V1.Order.CreateByTemplateResponse> CreateByTemplateAsync(this IOrder _order, GetByIdResponse.OrderInfo order) { return await ((RestOrder)_order).CreateByTemplateAsync(order); }
        /// <summary>
        /// ignoreModification stays false unless the caller passes true, and it is forwarded
        /// exactly as given.
        /// </summary>
        public static async Task<Service.V1.Order.UpdateByIdResponse> UpdateByIdAsync(this IOrder _order, GetByIdResponse.OrderInfo order, bool ignoreModification = false) { return await ((RestOrder)_order).UpdateByIdAsync(order, ignoreModification); }
        public static async Task<Service.V1.Order.ApproveByIdResponse> ApproveByIdAsync(this IOrder order, int orderId) { return await ((RestOrder)order).ApproveByIdAsync(orderId); }
        /// <summary>
        /// When no cancellation option is given, CancellationOptionType.CancelExistingOrders is sent.
        /// </summary>
        public static async Task<Service.V1.Order.GetListByMultipleOrderGuidResponse> GetListByMultipleOrderGuidAsync(this IOrder order, string multipleOrderGuid, GetListByMultipleOrderGuidRequest.CancellationOptionType cancellationOption = GetListByMultipleOrderGuidRequest.CancellationOptionType.CancelExistingOrders) { return await ((RestOrder)order).GetListByMultipleOrderGuidAsync(multipleOrderGuid, cancellationOption); }
        /// <summary>
        /// The caller's senderIds array reference is handed on as is; this method neither copies
        /// nor checks it.
        /// </summary>
        public static async Task<GetUnsignedDimusDocumentListResponse> GetUnsignedDimusDocumentListAsync(this IOrder order, int[] senderIds) { return await ((RestOrder)order).GetUnsignedDimusDocumentListAsync(senderIds); }
        public static async Task<FetchDocumentResponse> FetchDocumentAsync(this IOrder order, int documentId) { return await ((RestOrder)order).FetchDocumentAsync(documentId); }
        public static async Task<DimusDocumentSigningFeedbackResponse> DimusDocumentSigningFeedbackAsync(this IOrder order, DimusDocumentSigningFeedbackRequest.DocumentFeedbackInfo[] documentFeedbacks) { return await ((RestOrder)order).DimusDocumentSigningFeedbackAsync(documentFeedbacks); }
    }
}
