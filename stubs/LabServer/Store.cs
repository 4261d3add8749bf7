// Stand-in for the lab portal's web service (LabServer): the portal's data, loaded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// A logged-in token: its user, whether the second factor is still due, and how often it was pinged.
    /// </summary>
    public class Session
    {
        public JObject User;
        public bool Pending;
        public int Pings;
    }

    /// <summary>
    /// The server's data: the seed file's JSON, held in memory, with its relative dates resolved against the day of the start.
    /// </summary>
    public class Store
    {
        // "@-3d", "@-3d 08:15" = days from today (with a time); "@1d-40y" = tomorrow 40 years ago.
        static readonly Regex RelativeDate = new Regex(@"^@(-?\d+)d(?:(-?\d+)y)?(?: (\d\d):(\d\d))?$");

        public JObject Root { get; private set; }

        public Dictionary<string, Session> Sessions { get; } = new Dictionary<string, Session>();

        public JArray this[string name] => (JArray)(Root[name] ?? (Root[name] = new JArray()));

        public static Store Load(string file)
        {
            var root = JObject.Parse(File.ReadAllText(file));
            foreach (var value in root.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
            {
                var m = RelativeDate.Match((string)value);
                if (m.Success)
                {
                    var date = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified).AddDays(int.Parse(m.Groups[1].Value));
                    if (m.Groups[2].Success) date = date.AddYears(int.Parse(m.Groups[2].Value));
                    if (m.Groups[3].Success) date = date.AddHours(int.Parse(m.Groups[3].Value)).AddMinutes(int.Parse(m.Groups[4].Value));
                    value.Replace(new JValue(date));
                }
            }
            return new Store { Root = root };
        }

        public static JObject ById(IEnumerable<JToken> list, int? id) => list.OfType<JObject>().FirstOrDefault(o => (int?)o["Id"] == id);

        /// <summary>
        /// A copy of the laboratory as lists and result details show it, without its contacts.
        /// </summary>
        public static JObject WithoutContacts(JToken laboratory)
        {
            var copy = (JObject)laboratory.DeepClone();
            copy.Remove("Contacts");
            return copy;
        }

        public int NextId(JArray list) => list.Count == 0 ? 1 : list.Max(o => (int?)o["Id"] ?? 0) + 1;

        public JObject UserByName(string name) =>
            this["Users"].OfType<JObject>().FirstOrDefault(u => string.Equals((string)u["Username"], name?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Patients of the senders the user may see.
        /// </summary>
        public IEnumerable<JObject> Patients(JObject user) =>
            this["Patients"].OfType<JObject>().Where(p => user["SenderIds"].Any(s => (int)s == (int)p["SenderId"]));

        /// <summary>
        /// Results of those patients.
        /// </summary>
        public IEnumerable<JObject> Results(JObject user)
        {
            var patients = new HashSet<int>(Patients(user).Select(p => (int)p["Id"]));
            return this["Results"].OfType<JObject>().Where(r => patients.Contains((int)r["PatientId"]));
        }

        public JObject Result(JObject user, int id) => Results(user).FirstOrDefault(r => (int)r["Id"] == id) ?? throw Call.NotFound("result " + id);

        /// <summary>
        /// The patient as the result lists show it.
        /// </summary>
        public JObject Patient(int id)
        {
            var p = ById(this["Patients"], id);
            return new JObject { ["Id"] = p["Id"], ["Firstname"] = p["Firstname"], ["Lastname"] = p["Lastname"], ["DateOfBirth"] = p["DateOfBirth"], ["Gender"] = p["Gender"] };
        }

        public static int? Age(JToken dateOfBirth)
        {
            if (dateOfBirth == null || dateOfBirth.Type == JTokenType.Null) return null;
            DateTime born = (DateTime)dateOfBirth, today = DateTime.Today;
            return today.Year - born.Year - (born.Date > today.AddYears(born.Year - today.Year) ? 1 : 0);
        }
    }
}
