/*
 * Declares the area interfaces of the core, one per part of the web service. IAuthentication,
 * ILaboratory, IResult, IFaq, ISender and IPatient carry methods; the rest are empty. Most calls
 * are asynchronous and return a response object. Login, Logout, Ping, GetResultDetails and
 * GetValueTrend also have blocking forms, while GetById, GetList and GetListBySenderId return V1
 * service types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Laboratory;
using fenlaNex.Core.Api.V2.Response.Result;

namespace fenlaNex.Core.Api
{
    /// <summary>
    /// Login, logout, keep-alive and account functions. The blocking Logout and Ping return nothing.
    /// </summary>
    public interface IAuthentication
    {
        /// <summary>
        /// The parameters mirror the properties of LoginRequest. layoutEngine defaults to Auto and
        /// userAgent to null, so callers may leave both out.
        /// </summary>
        Task<LoginResponse> LoginAsync(string username, string password, string deviceKey, string operatingSystem, string operatingSystemVersion, string deviceModel, string deviceName, string additionalInformation, LayoutEngine layoutEngine = LayoutEngine.Auto, string userAgent = null);

        /// <summary>
        /// This is the blocking twin of LoginAsync with the same parameters and defaults; keep the
        /// two in step when changing either.
        /// </summary>
        LoginResponse Login(string username, string password, string deviceKey, string operatingSystem, string operatingSystemVersion, string deviceModel, string deviceName, string additionalInformation, LayoutEngine layoutEngine = LayoutEngine.Auto, string userAgent = null);

        Task<LogoutResponse> LogoutAsync();

        void Logout();

        void Ping(bool skipSecondFactor = false);

        Task<RegisterResponse> RegisterAsync(string firstname, string lastname, string medicaloffice, string phone, string email, bool disclaimer, string language);

        Task<ChangePasswordResponse> ChangePasswordAsync(string username, string oldPassword, string newPassword);

        Task<ResetPasswordResponse> ResetPasswordAsync(string username, string emailAddress);

        /// <summary>
        /// Returns a bare Task, so completing without an exception is the only outcome it reports.
        /// </summary>
        Task ValidateSecondFactorAsync(string code, bool markDeviceAsTrusted);
    }

    /// <summary>
    /// Laboratories, their contacts and messages, and the request directory.
    /// </summary>
    public interface ILaboratory
    {
        Task<IList<GetLaboratoriesResponse>> GetAsync();

        Task<IList<GetLaboratoryContactResponse>> GetLaboratoryContactsAsync(int laboratoryId);

        Task<IList<GetLaboratoryMessageResponse>> GetMessagesAsync(int resultId);

        /// <summary>
        /// The parameters match the fields of GetRequestDirectoryRequest, and SkipRequests and
        /// RequestCount select one page. For example, 40 and 20 return entries 41 to 60, the third
        /// page of 20.
        /// </summary>
        Task<GetRequestDirectoryResponse> GetRequestDirectoryAsync(int LaboratoryId, int SkipRequests, int RequestCount, string Query = null);

        Task<GetRequestDirectoryRequestDetailsResponse> GetRequestDirectoryRequestDetailsAsync(int RequestId);

        /// <summary>
        /// Looks a request up by its string Ident within one laboratory, where the method above
        /// uses the numeric RequestId.
        /// </summary>
        Task<GetRequestDirectoryRequestDetailsResponse> GetRequestDirectoryRequestDetailsByIdentAsync(string Ident, int laboratoryId);
    }

    /// <summary>
    /// The result inbox: search, counters, details, documents, trends, favourites and archive.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// The dates are nullable but must be passed explicitly. startIndex, resultCount and Filter
        /// default to null.
        /// </summary>
        Task<IList<GetNewestResultResponse>> SearchAsync(string query, ResultSearchType searchType, ResultSearchOrderType order, DateTime? startDate, DateTime? endDate, int? startIndex = null, int? resultCount = null, IEnumerable<ResultFilter> Filter = null);

        /// <summary>
        /// Only mask is required; the enum parameters default to their None values and the others
        /// to null.
        /// </summary>
        Task<GetResultCounterResponse> GetResultCounterAsync(ResultCounterMask mask, ResultIndexMode mode = ResultIndexMode.None, DateTime? startDate = null, DateTime? endDate = null, int? patientId = null, string query = null, IEnumerable<ResultFilter> filter = null, ResultListArea area = ResultListArea.None);

        /// <summary>
        /// markAsViewed is nullable, so a caller can pass neither true nor false.
        /// </summary>
        Task<GetResultDetailResponse> GetResultDetailsAsync(int resultId, bool? markAsViewed = null);

        GetResultDetailResponse GetResultDetails(int resultId, bool? markAsViewed = null);

        Task<GetResultDetailResponseDocument> GetResultDocumentAsync(int documentId);

        /// <summary> Without dates the whole trend is returned. </summary>
        Task<IList<GetValueTrendResponse>> GetValueTrendAsync(int patientId, string testIdentifier, DateTime? startDate = null, DateTime? endDate = null);

        /// <summary>
        /// Unlike GetValueTrendAsync, both dates here have no default and must be given, null
        /// included.
        /// </summary>
        IList<GetValueTrendResponse> GetValueTrend(int patientId, string testIdentifier, DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// Returns a V1 service type rather than a V2 response.
        /// </summary>
        Service.V1.Result.GetByIdResponse GetById(int id);

        Task AddResultToFavoritesAsync(int resultId);

        Task RemoveResultFromFavoritesAsync(int resultId);

        Task MoveResultToArchiveAsync(int resultId);

        /// <summary>
        /// mail, phone and name default to empty strings, not null.
        /// </summary>
        Task SendMessageForResultAsync(int resultId, string message, string mail = "", string phone = "", string name = "");
    }

    public interface IFaq
    {
        Task<IList<GetFaqsResponse>> GetFaqsAsync();
    }

    public interface ISender
    {
        Service.V1.Sender.GetListResponse GetList();
    }

    public interface IPatient
    {
        Service.V1.Patient.GetListBySenderIdResponse GetListBySenderId(int senderId);
    }

    // The areas below are reached by the app only through the Rest*Extensions classes, or not at all.

    public interface INews { }

    public interface IPushSetting { }

    public interface IAdditionalCommunication { }

    public interface IAdditionalField { }

    public interface IContainer { }

    public interface IDataBox { }

    public interface IDataBoxMessage { }

    public interface IDevice { }

    public interface IDoctor { }

    public interface IDocument { }

    public interface IDrug { }

    public interface IExclusionNumber { }

    public interface IForm { }

    public interface IFormBlock { }

    public interface IFormBlockItem { }

    public interface IInsuranceCoreData { }

    public interface IInvestigationType { }

    public interface ILaboratoryContact { }

    public interface ILaboratoryMessage { }

    public interface ILaboratoryOrder { }

    public interface ILaboratorySection { }

    public interface ILaboratoryTest { }

    public interface ILocalization { }

    public interface IMaterial { }

    public interface IMethod { }

    public interface IMicrobiology { }

    public interface INormalRange { }

    public interface IOrder { }

    public interface IOrderAttachment { }

    public interface IOrderItem { }

    public interface IOrderMicrobiologyItem { }

    public interface IPrintedDocument { }

    public interface IProfile { }

    public interface IPushNotification { }

    public interface IRequest { }

    public interface IRequestDirectory { }

    public interface IRequestDocument { }

    public interface IResultData { }

    public interface IResultDataFeeNumber { }

    public interface IResultDocument { }

    public interface IResultMaterial { }

    public interface IUser { }
}
