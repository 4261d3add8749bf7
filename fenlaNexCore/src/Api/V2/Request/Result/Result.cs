/*
 * Request bodies of the V2 result calls. Every class here extends TokenRequest, so each body
 * carries the session token beside its own fields. Calls on one result take a single ResultId,
 * while the Set...StateById requests take an array of ids and one boolean. List and counter
 * requests share optional date bounds, a Query and a ResultFilter sequence. Nullable members can
 * be left out of the body.
 */
using System;
using System.Collections.Generic;

namespace fenlaNex.Core.Api.V2.Request.Result
{
    /// <summary>
    /// The enum has no named members, so a NotificationInfo value is 0 or an unnamed number.
    /// </summary>
    [Flags]
    public enum NotificationInfoMask { }

    /// <summary>
    /// Trend of one test (Identifier) of a patient between two optional dates.
    /// </summary>
    public class GetValueTrendRequest : TokenRequest
    {
        public int PatientId { get; set; }
        public string Identifier { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    public class GetNewestResultRequest : TokenRequest
    {
        /// <summary>
        /// DaysInPast is not nullable, so a body that leaves it out gives 0.
        /// </summary>
        public int DaysInPast { get; set; }
        public string Query { get; set; }
        /// <summary>
        /// StartIndex and ResultCount are null when left out, which a caller can tell apart from 0.
        /// </summary>
        public int? StartIndex { get; set; }
        public int? ResultCount { get; set; }
    }

    public class GetResultDetailRequest : TokenRequest
    {
        public int ResultId { get; set; }
        /// <summary>
        /// MarkAsViewed has three states: null, true and false.
        /// </summary>
        public bool? MarkAsViewed { get; set; }
    }

    public class MoveResultToArchiveRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class AddResultToFavoriteRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class RemoveResultFromFavoriteRequest : TokenRequest
    {
        public int ResultId { get; set; }
    }

    public class GetNotificationInfoRequest : TokenRequest
    {
        public NotificationInfoMask NotificationInfo { get; set; }
    }

    public class GetResultDocumentRequest : TokenRequest
    {
        public int DocumentId { get; set; }
    }

    /// <summary>
    /// One page (StartIndex, ResultCount) of the results matching Query, SearchType, dates and Filter.
    /// </summary>
    public class SearchResultsRequest : TokenRequest
    {
        public string Query { get; set; }
        /// <summary>
        /// The flags add up. For example, Unread | Urgent is 4 + 16 = 20. The default 0 matches no
        /// named flag.
        /// </summary>
        public ResultSearchType SearchType { get; set; }
        /// <summary>
        /// Date is the only member, so the default also orders by Date.
        /// </summary>
        public ResultSearchOrderType Order { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? StartIndex { get; set; }
        public int? ResultCount { get; set; }
        /// <summary>
        /// Filter is null when left out, and ResultFilter.None is its value 0.
        /// </summary>
        public IEnumerable<ResultFilter> Filter { get; set; }
    }

    public class GetResultCounterRequest : TokenRequest
    {
        /// <summary>
        /// The mask combines the same way. For example, NewCount | FavCount is 1 + 8 = 9.
        /// </summary>
        public ResultCounterMask ResultCounterMask { get; set; }
        /// <summary>
        /// Mode and Area default to None (0) when left out.
        /// </summary>
        public ResultIndexMode Mode { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? PatientId { get; set; }
        public string Query { get; set; }
        public IEnumerable<ResultFilter> Filter { get; set; }
        public ResultListArea Area { get; set; }
    }

    public class SetReadStateByIdRequest : TokenRequest
    {
        /// <summary>
        /// This is an array of result ids, and IsRead is one value for all of them.
        /// </summary>
        public int[] ResultId { get; set; }
        public bool IsRead { get; set; }
    }

    public class SetArchivedStateByIdRequest : TokenRequest
    {
        public int[] ResultId { get; set; }
        public bool IsArchived { get; set; }
    }

    public class SetFavoriteStateByIdRequest : TokenRequest
    {
        public int[] ResultId { get; set; }
        public bool IsFavorite { get; set; }
    }

    /// <summary>
    /// CleanupRequest and GetByCodeRequest send only the token.
    /// </summary>
    public class CleanupRequest : TokenRequest { }

    public class GetByCodeRequest : TokenRequest { }
}
