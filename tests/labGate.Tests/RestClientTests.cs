/*
 * Drives the REST client's framework object against the LabServer Server, checking both what the
 * client returns and what the server's data holds afterwards. xUnit builds a new instance for each
 * test, so the field initializer gives each test a fresh server with fresh data and Dispose stops
 * it; the class belongs to no named collection. Most tests call Login first, which keeps the
 * session in the same core instance. The helpers read server data by id or by generic controller,
 * and turn a failed call's WebException into the API error found in its body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using fenlaNex.Core.Api.Base;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.News;
using fenlaNex.Core.Rest;
using LabServer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using V1 = fenlaNex.Core.Service.V1;

namespace labGate.Tests
{
    /// <summary>
    /// The REST client 004 against the LabServer stand-in, started in-process on a free loopback port with fresh data for each test.
    /// </summary>
    public class RestClientTests : IDisposable
    {
        /// <summary>
        /// Port 0 makes the server pick a free port, and BaseUrl carries the port chosen.
        /// </summary>
        readonly Server server = Server.Start("http://127.0.0.1:0/");
        readonly RestCoreFramework core;

        public RestClientTests() { core = new RestCoreFramework(new Uri(server.BaseUrl)); }

        public void Dispose() => server.Dispose();

        RestCoreFramework Login(string user = "doctor", string password = "Sample#2024")
        {
            // The trailing arguments are device details. Later calls on core succeed only after
            // this, since calls before login get 401.
            core.Authentication.Login(user, password, "device", "android", "14", "Pixel", "", "test");
            return core;
        }

        /// <summary>
        /// The result's JSON with that id, read straight from the server's store, so tests can
        /// check state the client changed.
        /// </summary>
        JObject Result(int id) => Store.ById(server.Data["Results"], id);

        /// <summary>
        /// Counts the generic records stored under the controller name, giving 0 when the Generic
        /// section or that controller's array is absent.
        /// </summary>
        int Stored(string controller) => ((JArray)server.Data.Root["Generic"]?[controller])?.Count ?? 0;

        static WebException Fails(Action call) => Assert.Throws<WebException>(call);

        /// <summary>
        /// Reads the failed call's response body and parses it as the API's error JSON.
        /// </summary>
        static ApiErrorResult Error(WebException e) =>
            JsonConvert.DeserializeObject<ApiErrorResult>(new System.IO.StreamReader(e.Response.GetResponseStream()).ReadToEnd());

        [Fact]
        public async Task SignInPasswordsAndAccountRequests()
        {
            var login = core.Authentication.Login("doctor", "Sample#2024", "d", "android", "14", "m", "", "");
            Assert.False(string.IsNullOrWhiteSpace(login.Token));
            core.Authentication.Ping();
            var auth = (RestAuthentication)core.Authentication;
            // Each bad new password breaks one rule: one is too short, one has no digit and one
            // has no '#'. The other failures come from a wrong current password and from an
            // unknown account.
            Assert.Equal(ChangePasswordResponseStatus.PasswordInvalid, auth.ChangePassword("doctor", "wrong", "Newpass#1").Status);
            Assert.Equal(ChangePasswordResponseStatus.LengthErr, auth.ChangePassword("doctor", "Sample#2024", "a#1").Status);
            Assert.Equal(ChangePasswordResponseStatus.DigitCountErr, auth.ChangePassword("doctor", "Sample#2024", "Newpass#x").Status);
            Assert.Equal(ChangePasswordResponseStatus.CharActErr, auth.ChangePassword("doctor", "Sample#2024", "Newpass12").Status);
            Assert.Equal(ChangePasswordResponseStatus.AccountInvalid, auth.ChangePassword("nobody", "x", "Newpass#1").Status);
            Assert.Equal(ChangePasswordResponseStatus.Ok, (await core.Authentication.ChangePasswordAsync("doctor", "Sample#2024", "Newpass#1")).Status);
            // The change is checked on the server's stored user, not just by the returned status.
            Assert.Equal("Newpass#1", (string)server.Data.UserByName("doctor")["Password"]);
            // Reset succeeds with the user's stored address. Another address, a user without an
            // address and an unknown user each give their own status.
            Assert.Equal(ResetPasswordResponseStatus.Successful, (await core.Authentication.ResetPasswordAsync("doctor", "doctor@practice.example")).Status);
            Assert.Equal(ResetPasswordResponseStatus.EmailAddressInvalid, auth.ResetPassword("doctor", "other@practice.example").Status);
            Assert.Equal(ResetPasswordResponseStatus.UserEmailConfigurationNotFound, auth.ResetPassword("unregistered", "x@y.example").Status);
            Assert.Equal(ResetPasswordResponseStatus.AccountInvalid, auth.ResetPassword("nobody", "x@y.example").Status);
            await core.Authentication.RegisterAsync("Eva", "Lang", "Practice Lang", "030 1", "eva@lang.example", true, "de-DE");
            // Registration leaves exactly one access request, holding the office name.
            Assert.Equal("Practice Lang", (string)server.Data["AccessRequests"].Single()["MedicalOffice"]);
            Assert.NotNull(auth.GetPasswordRules());
            Assert.NotNull(auth.RequestUrlForView("doctor", "Newpass#1", "d", "android", "14", "m", "", "", default, null, LayoutEngine.None));
        }

        [Fact]
        public void SecondFactor()
        {
            var login = core.Authentication.Login("twofactor", "Second#2fa", "d", "android", "14", "m", "", "");
            // The password is accepted but a second factor is still needed, so calls are refused
            // with 401 until it is validated.
            Assert.True(login.RequiresSecondFactor);
            Assert.False(login.TwoFactorRegistrationIncomplete);
            Assert.Equal(401, (int)((HttpWebResponse)Fails(() => core.Sender.GetList()).Response).StatusCode);
            var auth = (RestAuthentication)core.Authentication;
            Fails(() => auth.ValidateSecondFactor("000000", false));
            // The wrong code threw; the right one opens the session, and the sender list becomes
            // readable.
            auth.ValidateSecondFactor("246810", true);
            Assert.Single(core.Sender.GetList().Entries);
            // A user whose second-factor registration is incomplete can't validate a code either.
            Assert.True(core.Authentication.Login("unregistered", "Pending#2fa", "d", "android", "14", "m", "", "").TwoFactorRegistrationIncomplete);
            Fails(() => auth.ValidateSecondFactor("135790", false));
        }

        [Fact]
        public async Task PushSettings()
        {
            Login();
            var push = await core.PushSetting.GetPushSettingsAsync();
            Assert.True(push.PushUrgent && !push.PushNews);
            await core.PushSetting.SetPushSettingsAsync(new PushProperties { PushNews = true });
            // Setting only PushNews stores all six flags, the other five as false. PushUrgent,
            // true before, is now off, so the call replaces the settings rather than merging them.
            Assert.Equal(new[] { false, false, false, false, false, true }, ((JObject)server.Data.UserByName("doctor")["Push"]).Properties().Select(p => (bool)p.Value));
        }

        [Fact]
        public void PushDeviceRegistrationIsNotSupported()
        {
            Assert.Throws<NotSupportedException>(() => ((RestPushNotification)Login().PushNotification).RegisterDevice("t", "u", "de"));
        }

        [Fact]
        public async Task FaqAndNews()
        {
            Login();
            Assert.Equal(4, (await core.Faq.GetFaqsAsync()).Count);
            var news = (await core.News.GetAsync()).News;
            Assert.Equal(3, news.Count);
            Assert.Equal(NewsImportance.Warning, news[0].Importance);
            // Passing 2 limits the news to two of the three.
            Assert.Equal(2, (await core.News.GetAsync(2)).News.Count);
        }

        [Fact]
        public async Task LaboratoriesContactsMessagesAndInquiries()
        {
            Login();
            var labs = await core.Laboratory.GetAsync();
            // The client keeps the server's order of laboratories.
            Assert.Equal(server.Data["Laboratories"].Select(l => (string)l["Name"]), labs.Select(l => l.Name));
            var contacts = await core.Laboratory.GetLaboratoryContactsAsync(labs[0].Id);
            Assert.Equal(3, contacts.Count);
            Assert.Equal(0x89, contacts[0].Picture[0]);
            int before = (await core.Laboratory.GetMessagesAsync(1)).Count;
            await core.Result.SendMessageForResultAsync(1, "Please call back", "a@b.example", "030 2", "Dr. Hansen");
            var messages = await core.Laboratory.GetMessagesAsync(1);
            // Sending the message adds exactly one entry to the list read back before.
            Assert.Equal(before + 1, messages.Count);
            Assert.Contains(messages, m => m.Message.Text == "Please call back");
            ((RestLaboratory)core.Laboratory).SendInquiry(1, "General question");
            Assert.Equal(1, (int)server.Data["Messages"].Last()["SenderId"]);
        }

        [Fact]
        public async Task RequestDirectory()
        {
            Login();
            var page = await core.Laboratory.GetRequestDirectoryAsync(1, 20, 10);
            // With 24 entries in all, reading from 20 with a page of 10 returns the last 4.
            Assert.Equal(24, page.DataCount);
            Assert.Equal(4, page.Requests.Count);
            var found = await core.Laboratory.GetRequestDirectoryAsync(1, 0, 10, "haemo");
            var details = await core.Laboratory.GetRequestDirectoryRequestDetailsAsync(found.Requests.Single().Id);
            Assert.Equal("HB", details.Ident);
            Assert.Equal(3, details.NormalRanges.Count);
            Assert.NotNull(details.ServiceLocation);
            // The ident lookup matches 'hb' to 'HB' regardless of case.
            Assert.Equal("Haemoglobin", (await core.Laboratory.GetRequestDirectoryRequestDetailsByIdentAsync("hb", 1)).Name);
        }

        [Fact]
        public async Task ResultInbox()
        {
            Login();
            var all = await core.Result.SearchAsync(null, ResultSearchType.NotArchived, ResultSearchOrderType.Date, null, null, 0, 100);
            // Expected count taken from the server's own data: the doctor's results that are not
            // archived.
            int current = server.Data.Results(server.Data.UserByName("doctor")).Count(r => !(bool)r["Archived"]);
            Assert.Equal(current, all.Count);
            // Adjacent pairs check that the list is sorted newest report date first.
            Assert.True(all.Zip(all.Skip(1), (a, b) => a.ReportDate >= b.ReportDate).All(x => x));
            var page = await core.Result.SearchAsync(null, ResultSearchType.NotArchived, ResultSearchOrderType.Date, null, null, 20, 20);
            // Paging by 20 from 20 must equal skipping 20 and taking 20 of the full list, in the
            // same order.
            Assert.Equal(all.Skip(20).Take(20).Select(r => r.Id), page.Select(r => r.Id));
            // The search flags combine: not archived and unread, within today's date range.
            var today = await core.Result.SearchAsync(null, ResultSearchType.NotArchived | ResultSearchType.Unread, ResultSearchOrderType.Date, DateTime.Today, DateTime.Today);
            Assert.NotEmpty(today);
            Assert.All(today, r => Assert.False(r.Viewed));
            var micro = await core.Result.SearchAsync("", ResultSearchType.NotArchived, ResultSearchOrderType.Date, null, null, null, null, new[] { ResultFilter.MicrobiologicalResult });
            Assert.All(micro, r => Assert.Equal(TypeOfResult.Micro, r.TypeOfResult));
            Assert.All(await core.Result.SearchAsync("schmidt", ResultSearchType.Archived, ResultSearchOrderType.Date, null, null), r => Assert.Equal("Schmidt", r.Patient.Lastname));
            // The counters must agree with counts from the full list: all results, unread results
            // and pathological results.
            var counter = await core.Result.GetResultCounterAsync((ResultCounterMask)31, ResultIndexMode.Result, null, null, null, null, null, ResultListArea.Labhub);
            Assert.Equal(current, counter.CounterAllResults);
            Assert.Equal(all.Count(r => !r.Viewed), counter.CounterUnreadResults);
            Assert.Equal(all.Count(r => r.IsPatho), counter.CounterPathologicalResults);
            var unread = all.First(r => !r.Viewed);
            // Loading the details with true marks the result viewed on the server.
            var details = await core.Result.GetResultDetailsAsync(unread.Id, true);
            Assert.True((bool)Result(unread.Id)["Viewed"]);
            Assert.NotEmpty(details.ResultSections.Values.SelectMany(s => s.Values).SelectMany(g => g.Results));
            Assert.NotNull(details.Laboratory.Name);
            // The document content is raw bytes whose start is checked for the PDF signature.
            var document = await core.Result.GetResultDocumentAsync(core.Result.GetResultDetails(1).Documents[0].Id);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(document.Content));
            var trend = await core.Result.GetValueTrendAsync(1, "HB");
            Assert.True(trend.Count > 2 && trend.Zip(trend.Skip(1), (a, b) => a.ReceiveDateTime <= b.ReceiveDateTime).All(x => x));
            // A range made of a single receive time returns just the one value at that time.
            Assert.Single(await core.Result.GetValueTrendAsync(1, "HB", trend[1].ReceiveDateTime, trend[1].ReceiveDateTime));
            await core.Result.AddResultToFavoritesAsync(1);
            Assert.True((bool)Result(1)["IsFavorite"]);
            await core.Result.RemoveResultFromFavoritesAsync(1);
            Assert.False((bool)Result(1)["IsFavorite"]);
            await core.Result.MoveResultToArchiveAsync(1);
            // Archiving result 1 lowers the count of current results by one.
            Assert.Equal(current - 1, (await core.Result.GetResultCounterAsync(ResultCounterMask.AllCount, area: ResultListArea.Labhub)).CounterAllResults);
            int[] ids = { 2, 5 };
            var rest = (RestResult)core.Result;
            await rest.SetReadStateByIdAsync(ids, false);
            await rest.SetFavoriteStateByIdAsync(ids, true);
            await rest.SetArchivedStateByIdAsync(ids, true);
            Assert.All(ids, id => Assert.True(!(bool)Result(id)["Viewed"] && (bool)Result(id)["IsFavorite"] && (bool)Result(id)["Archived"]));
            // Ids 4 and 13 together give 404. Afterwards result 4 is still unread, so the valid id
            // in the failing batch was not marked read.
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)Fails(() => rest.SetReadStateById(new[] { 4, 13 }, true)).Response).StatusCode);
            Assert.False((bool)Result(4)["Viewed"]);
        }

        [Fact]
        public void ServiceResultSendersAndPatients()
        {
            Login();
            // The V1 service calls made after login return seeded data, and sender 3 has no
            // patients.
            Assert.Equal("240107", core.Result.GetById(1).Result.LabNo);
            Assert.Equal(2, core.Sender.GetList().Entries.Length);
            Assert.Equal(3, core.Patient.GetListBySenderId(1).Entries.Length);
            Assert.Empty(core.Patient.GetListBySenderId(3).Entries);
        }

        [Fact]
        public void GenericRecordsAreStoredReadChangedAndRemoved()
        {
            Login();
            var container = (RestContainer)core.Container;
            container.CreateByTemplate(new V1.Container.GetByIdResponse.ContainerInfo());
            container.CreateByTemplate(new V1.Container.GetByIdResponse.ContainerInfo());
            // After two creates, a record with id 2 exists.
            Assert.NotNull(container.GetById(2));
            container.AddMaterialsById(1, new[] { 7 });
            // Adding materials stores one more generic Container record, and removing them takes
            // it away again.
            Assert.Equal(3, Stored("Container"));
            container.RemoveMaterialsById(1, new[] { 7 });
            Assert.Equal(2, Stored("Container"));
        }

        // One call that stores a record for each purpose group of the service-level areas, by controller.
        static readonly Dictionary<string, Action<RestCoreFramework>> Creates = new Dictionary<string, Action<RestCoreFramework>>
        {
            ["Laboratory"] = f => ((RestLaboratory)f.Laboratory).CreateByTemplate(new V1.Laboratory.GetByIdResponse.LaboratoryInfo()),
            ["ResultData"] = f => ((RestResultData)f.ResultData).CreateByTemplate(new V1.ResultData.GetByIdResponse.ResultDataInfo()),
            ["Order"] = f => ((RestOrder)f.Order).CreateByTemplate(new V1.Order.GetByIdResponse.OrderInfo()),
            ["LaboratoryOrder"] = f => ((RestLaboratoryOrder)f.LaboratoryOrder).CreateByTemplate(new V1.LaboratoryOrder.GetByIdResponse.LaboratoryOrderInfo()),
            ["Request"] = f => ((RestRequest)f.Request).AddAliases(4, new[] { "Hb" }),
            ["RequestDirectory"] = f => ((RestRequestDirectory)f.RequestDirectory).Create(1, "Cardiology"),
            ["Form"] = f => ((RestForm)f.Form).CreateByTemplate(new V1.Form.GetByIdResponse.FormInfo()),
            ["Method"] = f => ((RestMethod)f.Method).CreateByTemplate(new V1.Method.GetByIdResponse.MethodInfo()),
            ["Material"] = f => ((RestMaterial)f.Material).CreateByTemplate(new V1.Material.GetByIdResponse.MaterialInfo()),
            ["Sender"] = f => ((RestSender)f.Sender).AddDoctorsById(1, new[] { 2 }),
            ["Doctor"] = f => ((RestDoctor)f.Doctor).CreateByTemplate(new V1.Doctor.GetByIdResponse.DoctorInfo()),
            ["DataBox"] = f => ((RestDataBox)f.DataBox).CreateByTemplate(new V1.DataBox.GetByIdResponse.DataBoxInformation())
        };

        /// <summary>
        /// One theory case per key of Creates. Each key must be the controller name its records are
        /// stored under, because Stored counts by that name.
        /// </summary>
        public static IEnumerable<object[]> Areas => Creates.Keys.Select(k => new object[] { k });

        [Theory, MemberData(nameof(Areas))]
        public void ServiceAreaStoresItsRecords(string controller)
        {
            // Each case runs on its own fresh server, so exactly one record shows after a single
            // call.
            Creates[controller](Login());
            Assert.Equal(1, Stored(controller));
        }

        [Fact]
        public void ServiceAreasWithoutRecordsAnswer()
        {
            Login();
            Assert.NotNull(((RestOrder)core.Order).GetAvailableDocumentTypes("doctor", "Sample#2024", "d", "", "m", "android", "14", ""));
            Assert.NotNull(((RestRequestDocument)core.RequestDocument).GetById(1));
            Assert.NotNull(((RestProfile)core.Profile).GetListByMultipleLaboratoryIds(new[] { 1 }));
            Assert.NotNull(((RestUser)core.User).GetCurrent());
            Assert.NotNull(((RestDrug)core.Drug).GetList());
            Assert.NotNull(((RestLaboratoryMessage)core.LaboratoryMessage).DeleteByResultId(1));
            // These areas answer without stored records. The insurance lookups give an empty name
            // and no matches, while investigation types throw.
            Assert.Equal("", ((RestInsuranceCoreData)core.InsuranceCoreData).GetInsurancePrintName("12345"));
            Assert.Empty(((RestInsuranceCoreData)core.InsuranceCoreData).SearchInsuranceCoreData("AOK"));
            Assert.Throws<NotSupportedException>(() => ((RestInvestigationType)core.InvestigationType).GetById(1));
        }

        [Fact]
        public void CallBeforeLoginFailsWith401()
        {
            // Without a login there is no token, so even Ping is refused.
            var e = Fails(() => core.Authentication.Ping());
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)Fails(() => core.Result.GetById(1)).Response).StatusCode);
        }

        [Fact]
        public void WrongOrExpiredPasswordGivesTheApiError()
        {
            Assert.Equal(ApiErrorCode.Authentication_InvalidPassword, Error(Fails(() => Login("doctor", "wrong"))).ErrorCode);
            // An unknown user gets the same error code as a wrong password.
            Assert.Equal(ApiErrorCode.Authentication_InvalidPassword, Error(Fails(() => Login("nobody", "x"))).ErrorCode);
            var expired = Error(Fails(() => Login("expired", "Old#pass1")));
            Assert.Equal(ApiErrorCode.Authentication_PasswordExpired, expired.ErrorCode);
            // Both enum names must compare equal to the one returned code.
            Assert.Equal(ApiErrorCode.ExceptionPasswordExpired, expired.ErrorCode);
            // An expired password can be changed without logging in, and login then works with the
            // new one.
            Assert.Equal(ChangePasswordResponseStatus.Ok, ((RestAuthentication)core.Authentication).ChangePassword("expired", "Old#pass1", "Fresh#pass2").Status);
            Login("expired", "Fresh#pass2").Authentication.Ping();
        }

        [Fact]
        public async Task LogoutClearsTheToken()
        {
            Login();
            string token = server.Data.Sessions.Keys.Single();
            core.Authentication.Logout();
            Assert.Empty(server.Data.Sessions);
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)Fails(() => core.Authentication.Ping()).Response).StatusCode);
            // Posting the old token straight to the server shows that the server dropped the
            // session, not only the client.
            var stale = await new System.Net.Http.HttpClient().PostAsync(server.BaseUrl + "api/v2/Authentication/Ping", new System.Net.Http.StringContent("{\"Token\":\"" + token + "\"}"));
            Assert.Equal(HttpStatusCode.Unauthorized, stale.StatusCode);
        }
    }
}
