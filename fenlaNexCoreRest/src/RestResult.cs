/*
 * Wraps result-related remote functions as pairs of methods, one awaitable and one blocking, that
 * fill a request object and pass it to RestCoreFramework. Each call also carries an implementation
 * type, a version number, a controller name and a function name. ID lookups, filtered lists,
 * creation, update, confirmation and deletion go to the Service type with version 1. Trends,
 * newest lists, details, search, counters, bulk state changes, cleanup and code lookups go to the
 * Api type with version 2. Most requests are stamped with Framework.AuthenticationToken at call
 * time, while GetByCode forwards the caller's request untouched, and only the inquiry pair
 * addresses the "Laboratory" controller.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using fenlaNex.Core.Service.V1.Result;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Service.V1;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request.Result;
using fenlaNex.Core.Api.V2.Response.Result;

namespace fenlaNex.Core.Rest
{
	/// <summary>
	/// The constructor is the only place Framework is assigned, so all calls made through one
	/// instance share the same framework and therefore the same token source and transport.
	/// </summary>
	public class RestResult : IResult
	{
		/// <summary>
		/// Controller name for every call except the SendInquiry pair, which names "Laboratory"
		/// explicitly.
		/// </summary>
		private const string RemoteControllerName = "Result";

		# region Service V1

		/// <summary>
		/// Creates a result on the server from a ResultInfo shaped like the one GetById returns;
		/// the object is sent exactly as passed.
		/// </summary>
		public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.ResultInfo result)
		{
			return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new CreateByTemplateRequest() { Token = Framework.AuthenticationToken, Result = result });
		}

		public async Task<GetByIdResponse> GetByIdAsync(int id)
		{
			return await Framework.CallRestFunctionAsync<GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new GetByIdRequest() { Token = Framework.AuthenticationToken, ResultId = id });
		}

		/// <summary>
		/// Filtered list lookup: all five criteria are copied onto the request, and a null
		/// laboratoryDate is sent as null rather than replaced with a default date.
		/// </summary>
		public async Task<GetListFindResponse> GetListFindAsync(int senderId, int patientId, string laboratoryNumber, DateTime? laboratoryDate, TypeOfResult typeOfResult)
		{
			return await Framework.CallRestFunctionAsync<GetListFindResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListFind",
				new GetListFindRequest()
				{
					Token = Framework.AuthenticationToken,
					SenderId = senderId,
					PatientId = patientId,
					LaboratoryNumber = laboratoryNumber,
					LaboratoryDate = laboratoryDate,
					TypeOfResult = typeOfResult
				});
		}

		# endregion

		# region Api V2


		/// <summary>
		/// Requests a value series for one patient and test; testIdentifier is sent under the
		/// request's Identifier property, and either date bound may be null.
		/// </summary>
		public async Task<IList<GetValueTrendResponse>> GetValueTrendAsync(int patientId, string testIdentifier, DateTime? startDate, DateTime? endDate)
		{
			return await Framework.CallRestFunctionAsync<IList<GetValueTrendResponse>>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetValueTrend",
				new GetValueTrendRequest()
				{
					Token = Framework.AuthenticationToken,
					PatientId = patientId,
					Identifier = testIdentifier,
					StartDate = startDate,
					EndDate = endDate
				});
		}

		/// <summary>
		/// Paged query for recent results; for example GetNewestResultAsync(7) sends DaysInPast 7,
		/// Query "", StartIndex null and ResultCount null. The query defaults to an empty string,
		/// not null, unlike the query of GetResultCounterAsync.
		/// </summary>
		public async Task<IList<GetNewestResultResponse>> GetNewestResultAsync(int daysInPast, string query = "", int? startIndex = null, int? resultCount = null)
		{
			return await Framework.CallRestFunctionAsync<IList<GetNewestResultResponse>>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetNewest",
				new GetNewestResultRequest()
				{
					Token = Framework.AuthenticationToken,
					DaysInPast = daysInPast,
					Query = query,
					StartIndex = startIndex,
					ResultCount = resultCount
				});
		}


		/// <summary>
		/// markAsViewed is tri-state; leaving it out sends null, so the request carries no explicit
		/// true or false.
		/// </summary>
		public async Task<GetResultDetailResponse> GetResultDetailsAsync(int resultId, bool? markAsViewed = null)
		{
			return await Framework.CallRestFunctionAsync<GetResultDetailResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetDetails",
				new GetResultDetailRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					MarkAsViewed = markAsViewed
				});
		}


		/// <summary>
		/// The typed MoveResultToArchiveResponse is awaited but discarded, so callers of this and
		/// the two favorite methods below get no response content back.
		/// </summary>
		public async Task MoveResultToArchiveAsync(int resultId)
		{
			await Framework.CallRestFunctionAsync<MoveResultToArchiveResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"MoveToArchive",
				new MoveResultToArchiveRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}


		public async Task AddResultToFavoritesAsync(int resultId)
		{
			await Framework.CallRestFunctionAsync<AddResultToFavoriteResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"AddToFavorites",
				new AddResultToFavoriteRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}


		public async Task RemoveResultFromFavoritesAsync(int resultId)
		{
			await Framework.CallRestFunctionAsync<RemoveResultFromFavoriteResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"RemoveFromFavorites",
				new RemoveResultFromFavoriteRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}


		/// <summary>
		/// Uses the Laboratory controller's SendInquiry function, not the Result controller. The
		/// optional contact fields default to empty strings and are sent even when the caller
		/// leaves them unset.
		/// </summary>
		public async Task SendMessageForResultAsync(int resultId, string message, string mail = "", string phone = "", string name = "")
		{
			await Framework.CallRestFunctionAsync<SendInquiryResponse>(
				RemoteImplementationType.Api,
				2,
				"Laboratory",
				"SendInquiry",
				new SendInquiryRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					Message = message,
					EMail = mail,
					Phone = phone,
					Name = name
				});
		}


		/// <summary>
		/// The mask is copied to the request's NotificationInfo property unchanged; no bits are
		/// added or cleared here.
		/// </summary>
		public async Task<GetNotificationInfoResponse> GetNotificationInfoAsync(NotificationInfoMask notificationInfoMask)
		{
			return await Framework.CallRestFunctionAsync<GetNotificationInfoResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetNotificationInfo",
				new GetNotificationInfoRequest()
				{
					Token = Framework.AuthenticationToken,
					NotificationInfo = notificationInfoMask
				});
		}


		/// <summary>
		/// Fetches a single document by its own id, not by result id, and returns it typed as
		/// GetResultDetailResponseDocument.
		/// </summary>
		public async Task<GetResultDetailResponseDocument> GetResultDocumentAsync(int documentId)
		{
			return await Framework.CallRestFunctionAsync<GetResultDetailResponseDocument>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetDocument",
				new GetResultDocumentRequest()
				{
					Token = Framework.AuthenticationToken,
					DocumentId = documentId
				});
		}


		/// <summary>
		/// Returns the same element type as GetNewestResultAsync, so both lists can feed the same
		/// display code. Paging values and Filter default to null and are forwarded as null.
		/// </summary>
		public async Task<IList<GetNewestResultResponse>> SearchAsync(string query, ResultSearchType searchType, ResultSearchOrderType order, DateTime? startDate, DateTime? endDate, int? startIndex = null, int? resultCount = null, IEnumerable<ResultFilter> Filter = null)
		{
			return await Framework.CallRestFunctionAsync<IList<GetNewestResultResponse>>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"Search",
				new SearchResultsRequest()
				{
					Token = Framework.AuthenticationToken,
					Query = query,
					SearchType = searchType,
					Order = order,
					StartDate = startDate,
					EndDate = endDate,
					StartIndex = startIndex,
					ResultCount = resultCount,
					Filter = Filter
				});
		}


		/// <summary>
		/// Everything but the mask is optional: the enum arguments default to None and the rest to
		/// null, each copied onto the request as is.
		/// </summary>
		public async Task<GetResultCounterResponse> GetResultCounterAsync(ResultCounterMask mask, ResultIndexMode mode = ResultIndexMode.None, DateTime? startDate = null, DateTime? endDate = null, int? patientId = null, string query = null, IEnumerable<ResultFilter> filter = null, ResultListArea area = ResultListArea.None)
		{
			return await Framework.CallRestFunctionAsync<GetResultCounterResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetResultCounter",
				new GetResultCounterRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultCounterMask = mask,
					Mode = mode,
					StartDate = startDate,
					EndDate = endDate,
					PatientId = patientId,
					Query = query,
					Filter = filter,
					Area = area
				});
		}

		# endregion

		# region ResultInfo

		/// <summary>
		/// Sends a modified ResultInfo back through the version 1 Update function; this region
		/// mixes version 1 Service calls and version 2 Api calls.
		/// </summary>
		public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.ResultInfo result)
		{
			return await Framework.CallRestFunctionAsync<UpdateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"Update",
				new UpdateRequest()
				{
					Token = Framework.AuthenticationToken,
					Result = result
				});
		}

		/// <summary>
		/// filterOptions is attached as the request's Options property without being checked, so a
		/// null value passes straight through.
		/// </summary>
		public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId,
			GetListByLaboratoryIdRequest.FilterOptions filterOptions)
		{
			return await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByLaboratoryId",
				new GetListByLaboratoryIdRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratoryId = laboratoryId,
					Options = filterOptions
				});
		}

		/// <summary>
		/// Confirms one result by id through the version 1 Service type.
		/// </summary>
		public async Task<SetConfirmedByIdResponse> SetConfirmedByIdAsync(int resultId)
		{
			return await Framework.CallRestFunctionAsync<SetConfirmedByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"SetConfirmedById",
				new SetConfirmedByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		/// <summary>
		/// Deletes one result by id; the typed response is returned to the caller unchanged.
		/// </summary>
		public async Task<DeleteByIdResponse> DeleteByIdAsync(int resultId)
		{
			return await Framework.CallRestFunctionAsync<DeleteByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"DeleteById",
				new DeleteByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		/// <summary>
		/// Bulk change in a single request: one flag applies to the whole id array, and the array
		/// reference is placed on the request without being copied, so changing it before the call
		/// runs changes what is sent.
		/// </summary>
		public async Task<SetReadStateByIdResponse> SetReadStateByIdAsync(int[] resultId, bool isRead)
		{
			return await Framework.CallRestFunctionAsync<SetReadStateByIdResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"SetReadStateById",
				new SetReadStateByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					IsRead = isRead
				});
		}

		/// <summary>
		/// Same request shape as SetReadStateByIdAsync, carrying an IsArchived flag for all ids in
		/// the array.
		/// </summary>
		public async Task<SetArchivedStateByIdResponse> SetArchivedStateByIdAsync(int[] resultId, bool isArchived)
		{
			return await Framework.CallRestFunctionAsync<SetArchivedStateByIdResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"SetArchivedStateById",
				new SetArchivedStateByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					IsArchived = isArchived
				});
		}

		/// <summary>
		/// Same request shape again, with IsFavorite applied to every id in the array.
		/// </summary>
		public async Task<SetFavoriteStateByIdResponse> SetFavoriteStateByIdAsync(int[] resultId, bool isFavorite)
		{
			return await Framework.CallRestFunctionAsync<SetFavoriteStateByIdResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"SetFavoriteStateById",
				new SetFavoriteStateByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					IsFavorite = isFavorite
				});
		}

		/// <summary>
		/// Only the token is sent; the request has no other arguments.
		/// </summary>
		public async Task<CleanupResponse> CleanupAsync()
		{
			return await Framework.CallRestFunctionAsync<CleanupResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"Cleanup",
				new CleanupRequest()
				{
					Token = Framework.AuthenticationToken
				});
		}

		/// <summary>
		/// Unlike the other methods, no token is set here. The caller's request object is forwarded
		/// as is, so any token it needs has to be set by the caller.
		/// </summary>
		public async Task<ImportResultRequestResult> GetByCodeAsync(GetByCodeRequest request)
		{
			return await Framework.CallRestFunctionAsync<ImportResultRequestResult>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetByCode",
				request);
		}

		# endregion

		/// <summary>
		/// Set only by the constructor. Methods that stamp a token read AuthenticationToken from
		/// here on each call, so a token changed on the framework is used by the next request.
		/// </summary>
		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// Internal, so only this assembly creates instances; a null framework is rejected with
		/// ArgumentNullException because every method dereferences Framework.
		/// </summary>
		internal RestResult(RestCoreFramework framework)
		{
			if (framework == null)
				throw new ArgumentNullException("framework");

			this.Framework = framework;
		}

		/// <summary>
		/// Blocking counterparts start here, each using CallRestFunction with the same
		/// implementation type, version, controller and function name as its async twin.
		/// </summary>
		public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.ResultInfo result)
		{
			return Framework.CallRestFunction<CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new CreateByTemplateRequest() { Token = Framework.AuthenticationToken, Result = result });
		}

		/// <summary>
		/// Version 1 lookup by id; the id travels as ResultId.
		/// </summary>
		public GetByIdResponse GetById(int id)
		{
			return Framework.CallRestFunction<GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new GetByIdRequest() { Token = Framework.AuthenticationToken, ResultId = id });
		}

		/// <summary>
		/// Same five criteria as GetListFindAsync, copied onto the request unchanged.
		/// </summary>
		public GetListFindResponse GetListFind(int senderId, int patientId, string laboratoryNumber, DateTime? laboratoryDate, TypeOfResult typeOfResult)
		{
			return Framework.CallRestFunction<GetListFindResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListFind",
				new GetListFindRequest()
				{
					Token = Framework.AuthenticationToken,
					SenderId = senderId,
					PatientId = patientId,
					LaboratoryNumber = laboratoryNumber,
					LaboratoryDate = laboratoryDate,
					TypeOfResult = typeOfResult
				});
		}

		/// <summary>
		/// Returns the list produced by CallRestFunction directly; nothing here replaces a null
		/// with an empty list.
		/// </summary>
		public IList<GetValueTrendResponse> GetValueTrend(int patientId, string testIdentifier, DateTime? startDate, DateTime? endDate)
		{
			return Framework.CallRestFunction<IList<GetValueTrendResponse>>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetValueTrend",
				new GetValueTrendRequest()
				{
					Token = Framework.AuthenticationToken,
					PatientId = patientId,
					Identifier = testIdentifier,
					StartDate = startDate,
					EndDate = endDate
				});
		}

		/// <summary>
		/// Same defaults as the async version: an empty query string and null paging values.
		/// </summary>
		public IList<GetNewestResultResponse> GetNewestResult(int daysInPast, string query = "", int? startIndex = null, int? resultCount = null)
		{
			return Framework.CallRestFunction<IList<GetNewestResultResponse>>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetNewest",
				new GetNewestResultRequest()
				{
					Token = Framework.AuthenticationToken,
					DaysInPast = daysInPast,
					Query = query,
					StartIndex = startIndex,
					ResultCount = resultCount
				});
		}

		/// <summary>
		/// A null markAsViewed is forwarded as null, exactly as in the async version.
		/// </summary>
		public GetResultDetailResponse GetResultDetails(int resultId, bool? markAsViewed = null)
		{
			return Framework.CallRestFunction<GetResultDetailResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetDetails",
				new GetResultDetailRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					MarkAsViewed = markAsViewed
				});
		}

		/// <summary>
		/// Returns nothing: the call's typed result is dropped, as in the async version.
		/// </summary>
		public void MoveResultToArchive(int resultId)
		{
			Framework.CallRestFunction<MoveResultToArchiveResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"MoveToArchive",
				new MoveResultToArchiveRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		public void AddResultToFavorites(int resultId)
		{
			Framework.CallRestFunction<AddResultToFavoriteResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"AddToFavorites",
				new AddResultToFavoriteRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		public void RemoveResultFromFavorites(int resultId)
		{
			Framework.CallRestFunction<RemoveResultFromFavoriteResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"RemoveFromFavorites",
				new RemoveResultFromFavoriteRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		/// <summary>
		/// Routed to the Laboratory controller, like its async twin, with the same empty-string
		/// defaults for the contact fields.
		/// </summary>
		public void SendMessageForResult(int resultId, string message, string mail = "", string phone = "", string name = "")
		{
			Framework.CallRestFunction<SendInquiryResponse>(
				RemoteImplementationType.Api,
				2,
				"Laboratory",
				"SendInquiry",
				new SendInquiryRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					Message = message,
					EMail = mail,
					Phone = phone,
					Name = name
				});
		}

		/// <summary>
		/// The mask is passed through unchanged, as in GetNotificationInfoAsync.
		/// </summary>
		public GetNotificationInfoResponse GetNotificationInfo(NotificationInfoMask notificationInfoMask)
		{
			return Framework.CallRestFunction<GetNotificationInfoResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetNotificationInfo",
				new GetNotificationInfoRequest()
				{
					Token = Framework.AuthenticationToken,
					NotificationInfo = notificationInfoMask
				});
		}

		/// <summary>
		/// The id names a document, not a result.
		/// </summary>
		public GetResultDetailResponseDocument GetResultDocument(int documentId)
		{
			return Framework.CallRestFunction<GetResultDetailResponseDocument>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetDocument",
				new GetResultDocumentRequest()
				{
					Token = Framework.AuthenticationToken,
					DocumentId = documentId
				});
		}

		/// <summary>
		/// Paging values and Filter default to null and reach the request as null.
		/// </summary>
		public IList<GetNewestResultResponse> Search(string query, ResultSearchType searchType, ResultSearchOrderType order, DateTime? startDate, DateTime? endDate, int? startIndex = null, int? resultCount = null, IEnumerable<ResultFilter> Filter = null)
		{
			return Framework.CallRestFunction<IList<GetNewestResultResponse>>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"Search",
				new SearchResultsRequest()
				{
					Token = Framework.AuthenticationToken,
					Query = query,
					SearchType = searchType,
					Order = order,
					StartDate = startDate,
					EndDate = endDate,
					StartIndex = startIndex,
					ResultCount = resultCount,
					Filter = Filter
				});
		}

		/// <summary>
		/// Unset optional arguments arrive on the request as null or None; for example
		/// GetResultCounter(mask) sends the mask with Mode None, Area None and null dates, patient,
		/// query and filter.
		/// </summary>
		public GetResultCounterResponse GetResultCounter(ResultCounterMask mask, ResultIndexMode mode = ResultIndexMode.None, DateTime? startDate = null, DateTime? endDate = null, int? patientId = null, string query = null, IEnumerable<ResultFilter> filter = null, ResultListArea area = ResultListArea.None, int[] patientIds = null)
		{
			return Framework.CallRestFunction<GetResultCounterResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetResultCounter",
				new GetResultCounterRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultCounterMask = mask,
					Mode = mode,
					StartDate = startDate,
					EndDate = endDate,
					PatientId = patientId,
					Query = query,
					Filter = filter,
					Area=area
				});
		}

		/// <summary>
		/// Version 1 update; the ResultInfo is sent as passed.
		/// </summary>
		public UpdateResponse Update(GetByIdResponse.ResultInfo result)
		{
			return Framework.CallRestFunction<UpdateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"Update",
				new UpdateRequest()
				{
					Token = Framework.AuthenticationToken,
					Result = result
				});
		}

		/// <summary>
		/// filterOptions becomes the request's Options property unchanged.
		/// </summary>
		public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId,
			GetListByLaboratoryIdRequest.FilterOptions filterOptions)
		{
			return Framework.CallRestFunction<GetListByLaboratoryIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByLaboratoryId",
				new GetListByLaboratoryIdRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratoryId = laboratoryId,
					Options = filterOptions
				});
		}

		/// <summary>
		/// Confirms one result through the version 1 Service type.
		/// </summary>
		public SetConfirmedByIdResponse SetConfirmedById(int resultId)
		{
			return Framework.CallRestFunction<SetConfirmedByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"SetConfirmedById",
				new SetConfirmedByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		/// <summary>
		/// Deletes one result through the version 1 Service type and returns the typed response.
		/// </summary>
		public DeleteByIdResponse DeleteById(int resultId)
		{
			return Framework.CallRestFunction<DeleteByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"DeleteById",
				new DeleteByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
				});
		}

		/// <summary>
		/// リザルトの既読状態を変更する
		/// </summary>
		/// <returns>The read state by identifier.</returns>
		/// <param name="resultId">Result identifier.</param>
		/// <param name="isRead">If set to <c>true</c> is read.</param>
		public SetReadStateByIdResponse SetReadStateById(int[] resultId, bool isRead)
		{
			// One request covers every id in the array; an empty array is still sent as a request.
			return Framework.CallRestFunction<SetReadStateByIdResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"SetReadStateById",
				new SetReadStateByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					IsRead = isRead
				});
		}

		/// <summary>
		/// リザルトのアーカイブ状態を変更する
		/// </summary>
		/// <returns>The archived state by identifier.</returns>
		/// <param name="resultId">Result identifier.</param>
		/// <param name="isArchived">If set to <c>true</c> is archived.</param>
		public SetArchivedStateByIdResponse SetArchivedStateById(int[] resultId, bool isArchived)
		{
			// Same request shape as SetReadStateById, carrying IsArchived instead of IsRead.
			return Framework.CallRestFunction<SetArchivedStateByIdResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"SetArchivedStateById",
				new SetArchivedStateByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					IsArchived = isArchived
				});
		}

		/// <summary>
		/// リザルトのお気に入り状態を変更する
		/// </summary>
		/// <returns>The favorite state by identifier.</returns>
		/// <param name="resultId">Result identifier.</param>
		/// <param name="isFavorite">If set to <c>true</c> is favorite.</param>
		public SetFavoriteStateByIdResponse SetFavoriteStateById(int[] resultId, bool isFavorite)
		{
			// Same request shape again, carrying IsFavorite for all ids in the array.
			return Framework.CallRestFunction<SetFavoriteStateByIdResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"SetFavoriteStateById",
				new SetFavoriteStateByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					ResultId = resultId,
					IsFavorite = isFavorite
				});
		}

		/// <summary>
		/// 掃除する
		/// </summary>
		public CleanupResponse Cleanup()
		{
			// Only the token is sent; there are no other request fields to fill.
			return Framework.CallRestFunction<CleanupResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"Cleanup",
				new CleanupRequest()
				{
					Token = Framework.AuthenticationToken,
				});
		}


		/// <summary>
		/// リザルトを確認コードで取得する。
		/// </summary>
		public ImportResultRequestResult GetByCode(GetByCodeRequest request) => 
			Framework.CallRestFunction<ImportResultRequestResult>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetByCode",
				request);
	}
}
