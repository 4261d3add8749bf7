// Stand-in for the lab portal's web service (LabServer): the portal's result calls.
using System;
using System.Collections.Generic;
using System.Linq;
using fenlaNex.Core.Api.V2.Request;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// api/v2/Result (inbox search, counters, details, documents, trends, favourites, archive) and service/v1/Result/GetById.
    /// </summary>
    static class ResultHandler
    {
        const string A = "api/v2/Result/";

        public static void Map(Dictionary<string, Func<Call, JToken>> r)
        {
            r[A + "Search"] = Search;
            r[A + "GetNewest"] = c => Page(c, Filter(c, c.Get<string>("Query"), 0, null, DateTime.Today.AddDays(-c.Get<int>("DaysInPast")), null));
            r[A + "GetResultCounter"] = Counter;
            r[A + "GetDetails"] = Details;
            r[A + "GetDocument"] = Document;
            r[A + "GetValueTrend"] = Trend;
            r[A + "AddToFavorites"] = c => Set(c, "IsFavorite", true);
            r[A + "RemoveFromFavorites"] = c => Set(c, "IsFavorite", false);
            r[A + "MoveToArchive"] = c => Set(c, "Archived", true);
            r[A + "SetReadStateById"] = c => Set(c, "Viewed", c.Get<bool>("IsRead"), c.Get<int[]>("ResultId"));
            r[A + "SetArchivedStateById"] = c => Set(c, "Archived", c.Get<bool>("IsArchived"), c.Get<int[]>("ResultId"));
            r[A + "SetFavoriteStateById"] = c => Set(c, "IsFavorite", c.Get<bool>("IsFavorite"), c.Get<int[]>("ResultId"));
            r["api/v2/Laboratory/SendInquiry"] = Inquiry;
            r["service/v1/Result/GetById"] = c =>
            {
                var x = c.Data.Result(c.User, c.Get<int>("ResultId"));
                return new JObject { ["Result"] = new JObject { ["Id"] = x["Id"], ["PatientId"] = x["PatientId"], ["Patient"] = c.Data.Patient((int)x["PatientId"]),
                    ["LabNo"] = x["LaboratoryNumber"], ["LabDate"] = x["LaboratoryDate"], ["ReportDate"] = x["ReportDate"] } };
            };
        }

        /// <summary>A search word that is the patient's birth date (the app searches "Lastname Firstname birth date").</summary>
        static bool IsDate(string word, JToken date) => date?.Type == JTokenType.Date && DateTime.TryParse(word, out var d) && d.Date == ((DateTime)date).Date;

        static bool IsPatho(JObject result) => Values(result).Any(v => !string.IsNullOrEmpty((string)v["PathoFlag"]));

        static IEnumerable<JObject> Values(JObject result) =>
            result["Sections"].Children<JProperty>().SelectMany(s => s.Value.Children<JProperty>()).SelectMany(g => g.Value["Results"].Children<JObject>());

        /// <summary>
        /// The user's results that match every word of the query, the search-type flags, the kind filters, the date range (by report day) and the patient; newest first.
        /// </summary>
        static IEnumerable<JObject> Filter(Call c, string query, ResultSearchType type, IEnumerable<ResultFilter> filters, DateTime? start, DateTime? end, int? patientId = null)
        {
            var kinds = (filters ?? new ResultFilter[0]).Where(f => f != ResultFilter.None).ToList();
            var typeOf = new Dictionary<ResultFilter, string> { [ResultFilter.LabResult] = "Lab", [ResultFilter.LabGroupResult] = "Lg", [ResultFilter.MicrobiologicalResult] = "Micro" };
            var status = kinds.Where(f => !typeOf.ContainsKey(f)).Select(f => f == ResultFilter.Archived ? "Archive" : f.ToString()).ToList();
            var types = kinds.Where(typeOf.ContainsKey).Select(f => typeOf[f]).ToList();
            bool archived = type.HasFlag(ResultSearchType.Archived), notArchived = type.HasFlag(ResultSearchType.NotArchived);
            return c.Data.Results(c.User).Where(r =>
            {
                var patient = Store.ById(c.Data["Patients"], (int)r["PatientId"]);
                DateTime day = ((DateTime)r["ReportDate"]).Date;
                return (string.IsNullOrWhiteSpace(query) || query.Split(' ', StringSplitOptions.RemoveEmptyEntries).All(w => new[] { patient["Firstname"], patient["Lastname"], r["LaboratoryNumber"], r["Diagnosis"] }
                           .Any(t => ((string)t ?? "").IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0) || IsDate(w, patient["DateOfBirth"])))
                       && (archived == notArchived || (bool)r["Archived"] == archived)
                       && (!type.HasFlag(ResultSearchType.Unread) || !(bool)r["Viewed"])
                       && (!type.HasFlag(ResultSearchType.Pathological) || IsPatho(r))
                       && (!type.HasFlag(ResultSearchType.Urgent) || (bool)r["Urgent"])
                       && (!type.HasFlag(ResultSearchType.Favorite) || (bool)r["IsFavorite"])
                       && (status.Count == 0 || status.Contains((string)r["Type"]))
                       && (types.Count == 0 || types.Contains((string)r["TypeOfResult"]))
                       && (start == null || day >= start.Value.Date) && (end == null || day <= end.Value.Date)
                       && (patientId == null || (int)r["PatientId"] == patientId);
            }).OrderByDescending(r => (DateTime)r["ReportDate"]);
        }

        /// <summary>
        /// A result as the inbox lists it (GetNewestResultResponse).
        /// </summary>
        static JObject Item(Store data, JObject r)
        {
            var patient = data.Patient((int)r["PatientId"]);
            return new JObject
            {
                ["Id"] = r["Id"], ["Patient"] = patient, ["Age"] = Store.Age(patient["DateOfBirth"]), ["IsFavorite"] = r["IsFavorite"], ["IsPatho"] = IsPatho(r),
                ["Urgent"] = r["Urgent"], ["Viewed"] = r["Viewed"], ["IsArchived"] = r["Archived"], ["LaboratoryDate"] = r["LaboratoryDate"], ["ReportDate"] = r["ReportDate"],
                ["LaboratoryNumber"] = r["LaboratoryNumber"], ["Type"] = r["Type"], ["TypeOfResult"] = r["TypeOfResult"], ["Diagnosis"] = r["Diagnosis"],
                ["Notes"] = r["Notes"], ["Firstname"] = patient["Firstname"], ["Lastname"] = patient["Lastname"]
            };
        }

        static JToken Search(Call c) =>
            Page(c, Filter(c, c.Get<string>("Query"), c.Get<ResultSearchType>("SearchType"), c.Get<ResultFilter[]>("Filter"), c.Get<DateTime?>("StartDate"), c.Get<DateTime?>("EndDate")));

        /// <summary>
        /// The page that StartIndex and ResultCount ask for, as list items.
        /// </summary>
        static JArray Page(Call c, IEnumerable<JObject> results) =>
            new JArray(results.Skip(c.Get<int?>("StartIndex") ?? 0).Take(c.Get<int?>("ResultCount") ?? int.MaxValue).Select(r => Item(c.Data, r)));

        static JToken Counter(Call c)
        {
            var area = c.Get<ResultListArea>("Area");
            var mask = c.Get<ResultCounterMask>("ResultCounterMask");
            var type = area == ResultListArea.Labhub ? ResultSearchType.NotArchived : area == ResultListArea.ArchivLabhub ? ResultSearchType.Archived : 0;
            var list = Filter(c, c.Get<string>("Query"), type, c.Get<ResultFilter[]>("Filter"), c.Get<DateTime?>("StartDate"), c.Get<DateTime?>("EndDate"), c.Get<int?>("PatientId")).ToList();
            Func<ResultCounterMask, Func<JObject, bool>, JToken> count = (m, f) => mask.HasFlag(m) ? list.Count(f) : (int?)null;
            return new JObject
            {
                ["CounterAllResults"] = count(ResultCounterMask.AllCount, r => true),
                ["CounterUnreadResults"] = count(ResultCounterMask.NewCount, r => !(bool)r["Viewed"]),
                ["CounterPathologicalResults"] = count(ResultCounterMask.PathoCount, IsPatho),
                ["CounterUrgentResults"] = count(ResultCounterMask.UrgentCount, r => (bool)r["Urgent"]),
                ["CounterFavoriteResults"] = count(ResultCounterMask.FavCount, r => (bool)r["IsFavorite"])
            };
        }

        /// <summary>
        /// A value with its test's name, unit and normal range from the test catalogue.
        /// </summary>
        static JObject Value(Store data, JObject v)
        {
            var test = data["Tests"].First(t => (string)t["Ident"] == (string)v["Test"]);
            return new JObject
            {
                ["Id"] = v["Id"], ["Test"] = new JObject { ["Id"] = test["Id"], ["Ident"] = test["Ident"], ["Name"] = test["Name"] }, ["Value"] = v["Value"],
                ["ValueText"] = v["ValueText"], ["Unit"] = test["Unit"], ["NormalLow"] = test["NormalLow"], ["NormalHigh"] = test["NormalHigh"],
                ["NormalText"] = test["NormalText"], ["Notes"] = v["Notes"], ["PathoFlag"] = v["PathoFlag"]
            };
        }

        static JToken Details(Call c)
        {
            var r = c.Data.Result(c.User, c.Get<int>("ResultId"));
            if (c.Get<bool>("MarkAsViewed")) r["Viewed"] = true;
            var sections = new JObject();
            foreach (var section in r["Sections"].Children<JProperty>())
            {
                sections[section.Name] = new JObject(section.Value.Children<JProperty>().Select(g => new JProperty(g.Name, new JObject
                {
                    ["Name"] = g.Value["Name"], ["Results"] = new JArray(g.Value["Results"].Children<JObject>().Select(v => Value(c.Data, v)))
                })));
            }
            var patient = Store.ById(c.Data["Patients"], (int)r["PatientId"]);
            var lab = Store.WithoutContacts(Store.ById(c.Data["Laboratories"], (int)r["LaboratoryId"]));
            return new JObject
            {
                ["ResultSections"] = sections, ["Laboratory"] = lab, ["Sender"] = Store.ById(c.Data["Senders"], (int)patient["SenderId"]).DeepClone(),
                ["UsedMaterials"] = r["UsedMaterials"].DeepClone(),
                ["Documents"] = new JArray(r["DocumentIds"].Select(id => Store.ById(c.Data["Documents"], (int)id)).Select(d => new JObject
                    { ["Id"] = d["Id"], ["Title"] = d["Title"], ["Description"] = d["Description"], ["Extenstion"] = d["Extenstion"] }))
            };
        }

        static JToken Document(Call c)
        {
            int id = c.Get<int>("DocumentId");
            if (!c.Data.Results(c.User).Any(r => r["DocumentIds"].Any(d => (int)d == id))) throw Call.NotFound("document " + id);
            return Store.ById(c.Data["Documents"], id).DeepClone();
        }

        /// <summary>
        /// The values of one test (by ident) over the patient's results, oldest first, within the laboratory dates given.
        /// </summary>
        static JToken Trend(Call c)
        {
            int patientId = c.Get<int>("PatientId");
            string ident = c.Get<string>("Identifier");
            DateTime? start = c.Get<DateTime?>("StartDate"), end = c.Get<DateTime?>("EndDate");
            return new JArray(c.Data.Results(c.User).Where(r => (int)r["PatientId"] == patientId)
                .Where(r => (start == null || (DateTime)r["LaboratoryDate"] >= start) && (end == null || (DateTime)r["LaboratoryDate"] <= end))
                .OrderBy(r => (DateTime)r["LaboratoryDate"])
                .SelectMany(r => Values(r).Where(v => (string)v["Test"] == ident).Select(v =>
                {
                    var value = Value(c.Data, v);
                    return new JObject
                    {
                        ["Id"] = v["Id"], ["ResultId"] = r["Id"], ["ReceiveDateTime"] = r["LaboratoryDate"], ["Value"] = value["Value"], ["ValueText"] = value["ValueText"],
                        ["Unit"] = value["Unit"], ["NormalLow"] = value["NormalLow"], ["NormalHigh"] = value["NormalHigh"], ["NormalText"] = value["NormalText"],
                        ["PathoFlag"] = value["PathoFlag"], ["Comment"] = value["Notes"]
                    };
                })));
        }

        static JToken Set(Call c, string field, bool value) => Set(c, field, value, c.Get<int>("ResultId"));

        /// <summary>Sets field on each listed result of the user; changes nothing when one of them is not the user's.</summary>
        static JToken Set(Call c, string field, bool value, params int[] ids)
        {
            foreach (var r in ids.Select(id => c.Data.Result(c.User, id)).ToList()) r[field] = value;
            return new JObject();
        }

        /// <summary>
        /// An inquiry about a result (or, without one, to the sender's laboratory), stored as a message.
        /// </summary>
        static JToken Inquiry(Call c)
        {
            int? resultId = c.Get<int?>("ResultId") > 0 ? c.Get<int?>("ResultId") : null, senderId = c.Get<int?>("SenderId") > 0 ? c.Get<int?>("SenderId") : null;
            if (resultId != null) c.Data.Result(c.User, resultId.Value);
            else if (senderId == null || !c.User["SenderIds"].Any(s => (int)s == senderId)) throw Call.NotFound("result or sender");
            if (string.IsNullOrWhiteSpace(c.Get<string>("Message"))) throw new ApiException(400, fenlaNex.Core.Api.Base.ApiErrorCode.Unexpected, "empty message");
            var messages = c.Data["Messages"];
            messages.Add(new JObject
            {
                ["Id"] = c.Data.NextId(messages), ["ResultId"] = resultId, ["SenderId"] = senderId, ["Name"] = c.Get<string>("Name") ?? c.User["Username"],
                ["Created"] = DateTime.Now, ["Text"] = c.Get<string>("Message"), ["EMail"] = c.Body["EMail"], ["Phone"] = c.Body["Phone"]
            });
            return new JObject();
        }
    }
}
