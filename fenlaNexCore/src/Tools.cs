using System.Linq;
using Newtonsoft.Json;

namespace fenlaNex.Core
{
    /// <summary>
    /// JSON helpers (Newtonsoft, default settings) and link builders for the clients.
    /// </summary>
    public static class Tools
    {
        public static string ConvertObjectToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T ConvertJsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// "tel:" link with the digits of the number and a leading '+', without blanks, slashes or dashes.
        /// </summary>
        public static string CreatePhoneLink(string phone)
        {
            return "tel:" + new string((phone ?? "").Where(c => char.IsDigit(c) || c == '+').ToArray());
        }
    }
}
