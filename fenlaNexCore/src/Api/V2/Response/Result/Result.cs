/*
 * Response bodies of the V2 result calls in this namespace. Only GetResultCounterResponse has
 * members, which are five nullable counters. The other nine classes are empty.
 */
namespace fenlaNex.Core.Api.V2.Response.Result
{
    /// <summary>
    /// The counters asked for by the ResultCounterMask; the others stay null.
    /// </summary>
    public class GetResultCounterResponse
    {
        /// <summary>
        /// The counters are nullable so that a counter that was not requested is different from a
        /// count of 0.
        /// </summary>
        public int? CounterAllResults { get; set; }
        public int? CounterUnreadResults { get; set; }
        public int? CounterPathologicalResults { get; set; }
        public int? CounterUrgentResults { get; set; }
        public int? CounterFavoriteResults { get; set; }
    }

    public class MoveResultToArchiveResponse { }

    public class AddResultToFavoriteResponse { }

    public class RemoveResultFromFavoriteResponse { }

    public class GetNotificationInfoResponse { }

    public class SetReadStateByIdResponse { }

    public class SetArchivedStateByIdResponse { }

    public class SetFavoriteStateByIdResponse { }

    public class CleanupResponse { }

    public class ImportResultRequestResult { }
}
