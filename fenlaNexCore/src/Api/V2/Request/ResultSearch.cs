using System;

namespace fenlaNex.Core.Api.V2.Request
{
    /// <summary>
    /// Which results a search returns; the flags combine.
    /// </summary>
    [Flags]
    public enum ResultSearchType
    {
        NotArchived = 1,
        Archived = 2,
        Unread = 4,
        Pathological = 8,
        Urgent = 16,
        Favorite = 32
    }

    public enum ResultSearchOrderType
    {
        Date
    }

    /// <summary>
    /// Result kinds a list can be narrowed to; None stands for no filter.
    /// </summary>
    public enum ResultFilter
    {
        None,
        Complete,
        Interim,
        PreResult,
        Additional,
        Archived,
        LabResult,
        LabGroupResult,
        MicrobiologicalResult
    }

    /// <summary>
    /// Counters a GetResultCounter call returns; the flags combine.
    /// </summary>
    [Flags]
    public enum ResultCounterMask
    {
        NewCount = 1,
        UrgentCount = 2,
        PathoCount = 4,
        FavCount = 8,
        AllCount = 16
    }

    public enum ResultIndexMode
    {
        None,
        Result
    }

    /// <summary>
    /// Area of the result inbox: the current results or the archive.
    /// </summary>
    public enum ResultListArea
    {
        None,
        Labhub,
        ArchivLabhub
    }
}
