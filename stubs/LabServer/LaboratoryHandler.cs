// Stand-in for the lab portal's web service (LabServer): the portal's laboratory calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// api/v2/Laboratory: laboratories, their contacts, the messages of a result and the request directory.
    /// </summary>
    static class LaboratoryHandler
    {
        const string A = "api/v2/Laboratory/";

        public static void Map(Dictionary<string, Func<Call, JToken>> r)
        {
            r[A + "Get"] = c => new JArray(c.Data["Laboratories"].Select(Store.WithoutContacts));
            r[A + "GetContacts"] = c => Laboratory(c, c.Get<int>("LaboratoryId"))["Contacts"].DeepClone();
            r[A + "GetMessages"] = c =>
            {
                int id = c.Data.Result(c.User, c.Get<int>("ResultId")).Value<int>("Id");
                return new JArray(c.Data["Messages"].Where(m => (int?)m["ResultId"] == id).OrderByDescending(m => (DateTime)m["Created"]).Select(m => new JObject
                {
                    ["Id"] = m["Id"], ["ResultId"] = id, ["Message"] = new JObject { ["Name"] = m["Name"], ["Created"] = m["Created"], ["Text"] = m["Text"] ?? "" }
                }));
            };
            r[A + "ExportRequestDirectory"] = Export;
            r[A + "GetRequestDirectoryRequestDetails"] = c =>
                Details(Store.ById(c.Data["RequestDirectory"], c.Get<int>("RequestId")), "request " + c.Get<int>("RequestId"));
            r[A + "GetRequestDirectoryRequestDetailsByIdent"] = c => Details(c.Data["RequestDirectory"].OfType<JObject>().FirstOrDefault(d =>
                string.Equals((string)d["Ident"], c.Get<string>("Ident"), StringComparison.OrdinalIgnoreCase) && (int)d["LaboratoryId"] == c.Get<int>("LaboratoryId")),
                "request " + c.Get<string>("Ident"));
        }

        static JObject Laboratory(Call c, int id) => Store.ById(c.Data["Laboratories"], id) ?? throw Call.NotFound("laboratory " + id);

        /// <summary>
        /// One page (SkipRequests, RequestCount) of the laboratory's request directory that matches Query, with the count of all matches.
        /// </summary>
        static JToken Export(Call c)
        {
            int lab = (int)Laboratory(c, c.Get<int>("LaboratoryId"))["Id"];
            string query = c.Get<string>("Query")?.Trim();
            var found = c.Data["RequestDirectory"].Where(d => (int)d["LaboratoryId"] == lab && (string.IsNullOrEmpty(query) ||
                new[] { d["Name"], d["Ident"], d["LaboratorySection"] }.Any(t => ((string)t ?? "").IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)))
                .OrderBy(d => (string)d["Name"]).ToList();
            return new JObject
            {
                ["Requests"] = new JArray(found.Skip(c.Get<int>("SkipRequests")).Take(c.Get<int?>("RequestCount") ?? int.MaxValue)
                    .Select(d => new JObject { ["Id"] = d["Id"], ["Name"] = d["Name"], ["Ident"] = d["Ident"] })),
                ["DataCount"] = found.Count
            };
        }

        static JToken Details(JObject entry, string what)
        {
            var details = (JObject)(entry ?? throw Call.NotFound(what)).DeepClone();
            details.Remove("LaboratoryId");
            return details;
        }
    }
}
