using fenlaNex.Core.Api.V2.Response.News;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// News calls for Api.INews. They work only when the instance is a RestNews, because of the
    /// cast.
    /// </summary>
    public static class RestNewsExtensions
    {
        public static async Task<GetNewsResponse> GetAsync(this Api.INews news, int? laboratoryId = null) { return await ((RestNews)news).GetAsync(laboratoryId); }
    }
}
