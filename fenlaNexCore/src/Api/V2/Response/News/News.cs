using System;
using System.Collections.Generic;

namespace fenlaNex.Core.Api.V2.Response.News
{
    public enum NewsImportance
    {
        Normal,
        Warning
    }

    public class GetNewsResponse
    {
        public List<NewsEntry> News { get; set; }
    }

    /// <summary>
    /// A news article: Teaser is the short text of the list, Content the full text.
    /// </summary>
    public class NewsEntry
    {
        public string Title { get; set; }
        public string Teaser { get; set; }
        public string Content { get; set; }
        public DateTime Created { get; set; }
        public NewsImportance Importance { get; set; }
        public NewsAuthor CreatedBy { get; set; }
    }

    public class NewsAuthor
    {
        public string Fullname { get; set; }
    }
}
