// Stand-in for the lab portal's web service (LabServer): the portal's FAQ, news, push and sender/patient calls.
using System;
using System.Collections.Generic;
using System.Linq;
using fenlaNex.Core.Api.V2.Common;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// FAQ, news, push settings and the service-level sender and patient lists.
    /// </summary>
    static class InfoHandler
    {
        static readonly string[] PushFlags = typeof(PushProperties).GetProperties().Select(p => p.Name).ToArray();

        public static void Map(Dictionary<string, Func<Call, JToken>> r)
        {
            r["api/v2/Faq/Get"] = c => c.Data["Faq"].DeepClone();
            r["api/v2/News/Get"] = c =>
            {
                int? lab = c.Get<int?>("LaboratoryId");
                return new JObject { ["News"] = new JArray(c.Data["News"].Where(n => lab == null || (int?)n["LaboratoryId"] == null || (int?)n["LaboratoryId"] == lab)
                    .OrderByDescending(n => (DateTime)n["Created"]).Select(n => n.DeepClone())) };
            };
            r["api/v2/Push/GetPushProperties"] = c => c.User["Push"].DeepClone();
            r["api/v2/Push/SetPushProperties"] = c =>
            {
                foreach (string flag in PushFlags) c.User["Push"][flag] = c.Get<bool>(flag);
                return new JObject();
            };
            r["service/v1/Sender/GetList"] = c => new JObject
            {
                ["Entries"] = new JArray(c.Data["Senders"].Where(s => c.User["SenderIds"].Any(id => (int)id == (int)s["Id"])).Select(s => s.DeepClone()))
            };
            r["service/v1/Patient/GetListBySenderId"] = c =>
            {
                int sender = c.Get<int>("SenderId");
                return new JObject { ["Entries"] = new JArray(c.Data.Patients(c.User).Where(p => (int)p["SenderId"] == sender).Select(p => c.Data.Patient((int)p["Id"]))) };
            };
        }
    }
}
