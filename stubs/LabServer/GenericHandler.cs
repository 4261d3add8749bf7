// Stand-in for the lab portal's web service (LabServer): every other call of the portal's web service.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// Every other route of 004: records kept per controller. Create*/Add* store the request, Get* read what is stored,
    /// Update*/Set* change it, Delete*/Remove* remove it; the answer has the response's JSON shape (list, string or object).
    /// </summary>
    static class GenericHandler
    {
        static readonly HashSet<string> ListActions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "InsuranceCoreData/SearchCoreData" };
        static readonly HashSet<string> StringActions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "InsuranceCoreData/GetInsurancePrintName" };

        public static JToken Handle(Call c)
        {
            var generic = (JObject)(c.Data.Root["Generic"] ?? (c.Data.Root["Generic"] = new JObject()));
            var records = (JArray)(generic[c.Controller] ?? (generic[c.Controller] = new JArray()));
            var args = (JObject)c.Body.DeepClone();
            args.Remove("Token");
            // A request that carries one object (the *Info or template) stands for that object.
            var record = args.Count == 1 && args.First is JProperty only && only.Value is JObject inner ? inner : args;
            var keys = (record["Id"] != null ? new JObject { ["Id"] = record["Id"] } : args).Properties()
                .Where(p => p.Name.EndsWith("Id") && (p.Value.Type == JTokenType.Integer || p.Value.Type == JTokenType.String || p.Value.Type == JTokenType.Array)).ToList();
            Func<JObject, bool> match = o => keys.Count > 0 && keys.All(k => JToken.DeepEquals(o[k.Name], k.Value) ||
                (k.Name == "Id" || k.Name == c.Controller + "Id") && JToken.DeepEquals(o["Id"], k.Value));
            string action = c.Action;
            if (action.StartsWith("Create") || action.StartsWith("Add"))
            {
                if ((int?)record["Id"] is null or 0) record["Id"] = c.Data.NextId(records);
                records.Add(record);
                return new JObject { ["Id"] = record["Id"] };
            }
            if (action.StartsWith("Update") || action.StartsWith("Set"))
            {
                foreach (var o in records.OfType<JObject>().Where(match)) o.Merge(record);
                return new JObject();
            }
            if (action.StartsWith("Delete") || action.StartsWith("Remove"))
            {
                foreach (var o in records.OfType<JObject>().Where(match).ToList()) o.Remove();
                return new JObject();
            }
            var found = records.OfType<JObject>().Where(o => keys.Count == 0 || match(o)).ToList();
            string name = c.Controller + "/" + action;
            if (ListActions.Contains(name)) return new JArray(found);
            if (StringActions.Contains(name)) return (string)found.FirstOrDefault()?["Name"] ?? "";
            var answer = found.Count == 1 ? (JObject)found[0].DeepClone() : new JObject();
            answer["Entries"] = new JArray(found);
            return answer;
        }
    }
}
