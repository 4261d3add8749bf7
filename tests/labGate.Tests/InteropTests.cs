/*
 * Drives the app on the phone through the shared fixture with text commands, then checks toasts,
 * the current activity and the screen text; it also feeds health-card files straight to the card
 * parsers. Each app test starts from Launch or LogIn, which replace both the server and the phone,
 * so no state carries over from one test to the next. CardFile builds the raw bytes the parsers
 * take: the gzip of the XML behind a header of big-endian 16-bit words. The parse call is then
 * told that header's size as its second argument.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using Solnetra.Internal.Network;
using StandIn;
using telvenor.connection.device.eHealthTerminal.Data;
using telvenor.connection.device.eHealthTerminal.Data.eGK;
using Xunit;

namespace labGate.Tests
{
    [Collection("App")]
    public class InteropTests
    {
        readonly DeviceFixture fixture;
        public InteropTests(DeviceFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// Full type names compared with driver.Activity to tell the screen without a card from the
        /// screen showing card data.
        /// </summary>
        const string KeyScreen = "labGate_mobile.Android.AppIdKeyActivity", DataScreen = "labGate_mobile.Android.AppIdDataActivity";

        [Fact]
        public void HealthCardIsReadThroughTheReaderAndShownUntilRemoved()
        {
            var driver = fixture.LogIn();
            driver.Do("dialog Later");
            Assert.Contains("toast: Please insert a card ...", driver.Do("usb attach"));
            Assert.Equal(KeyScreen, driver.Activity.GetType().FullName);
            // An unsupported card only toasts and leaves the key screen, and it is removed before
            // the supported card goes in.
            Assert.Contains("toast: Card not supported!", driver.Do("card other"));
            driver.Do("card remove");

            var screen = driver.Do("card insert");
            Assert.Equal(DataScreen, driver.Activity.GetType().FullName);
            Assert.Contains("[Personal Data] Insurance Data", screen);
            Assert.Contains("[3] First name | Erika", screen);
            Assert.Contains("[4] Last name | Mustermann", screen);
            Assert.Contains("City | Berlin", screen);
            screen = driver.Do("tab Insurance Data");
            Assert.Contains("Name | Musterkasse", screen);
            Assert.Contains("Medical treatment | True", screen);
            Assert.False(driver.Shows("personalListView"));
            // Scans the shared log under its lock: card values shown on screen must not have been
            // written to the log.
            lock (Phone.LogLines) Assert.DoesNotContain(Phone.LogLines, l => l.Contains("19640812") || l.Contains("Musterweg") || l.Contains("Musterkasse"));

            // Removing the card, and later detaching the reader, each return to the key screen
            // with their own toast.
            Assert.Contains("toast: Please insert a card", driver.Do("card remove"));
            Assert.Equal(KeyScreen, driver.Activity.GetType().FullName);
            driver.Do("card insert");
            Assert.Equal(DataScreen, driver.Activity.GetType().FullName);
            Assert.Contains("toast: Please attach a reader!", driver.Do("usb detach"));
            Assert.Equal(KeyScreen, driver.Activity.GetType().FullName);
        }

        [Fact]
        public void PushIsToastedInTheForegroundAndNotifiedInTheBackground()
        {
            var driver = fixture.Launch();
            var screen = driver.Do("push Result ready");
            Assert.Contains("push: handled by the app", screen);
            Assert.Contains("toast: Message!!!", screen);
            driver.Do("home");
            Assert.Contains("push: shown as notification", driver.Do("push Later one"));
            // Single fails unless exactly one notification is recorded, and that one is the
            // background push.
            Assert.Equal("Later one", PushService.Notifications.Single());
        }

        [Fact]
        public void NetworkModuleRunsItsCallsOnTheJavaSide()
        {
            var ran = new ManualResetEventSlim();
            // Execute may run the runnable on another thread, so the test waits up to five seconds
            // for the signal.
            NetworkModule.Execute(new Java.Lang.Runnable(() => ran.Set()));
            Assert.True(ran.Wait(5000));

            var manager = NetworkModule.RequestManager;
            Assert.NotNull(manager);
            // The request comes back unsuccessful, yet it is still recorded with its path and call
            // name.
            var result = manager.SendRequestSync(new PushRequest("registerDevice"));
            Assert.False(result.IsSuccess);
            Assert.EndsWith("/registerDevice registerDevice()", PushService.Requests.Last());
            NetworkModule.RequestManager = manager;
            Assert.Same(manager, NetworkModule.RequestManager);

            Assert.Equal("boom", new NetworkException("boom").Message);
        }

        static byte[] CardFile(string xml, int header)
        {
            var packed = new MemoryStream();
            using (var gzip = new GZipStream(packed, CompressionLevel.Fastest)) gzip.Write(Encoding.UTF8.GetBytes(xml));
            var data = packed.ToArray();
            // Header 2 is one word holding the gzip length, and any other header is four words.
            // For 50 gzip bytes, header 2 gives the word 50, and header 8 gives the words 8, 57,
            // 58, 57.
            var words = header == 2 ? new[] { data.Length } : new[] { 8, 8 + data.Length - 1, 8 + data.Length, 8 + data.Length - 1 };
            // Each word becomes its high byte then its low byte, so a word above 65535 loses its
            // high bits.
            return words.SelectMany(w => new[] { (byte)(w >> 8), (byte)w }).Concat(data).ToArray();
        }

        static string Personal(string ns, string version) =>
            "<UC_PersoenlicheVersichertendatenXML xmlns=\"" + ns + "\" CDM_VERSION=\"" + version + "\"><Versicherter><Versicherten_ID>A1</Versicherten_ID>"
            + "<Person><Vorname>Max</Vorname><Nachname>Muster</Nachname></Person></Versicherter></UC_PersoenlicheVersichertendatenXML>";

        const string General = "<UC_AllgemeineVersicherungsdatenXML xmlns=\"http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1\" CDM_VERSION=\"5.1.0\">"
            + "<Versicherter><Versicherungsschutz><Beginn>20200101</Beginn><Kostentraeger><Kostentraegerkennung>101</Kostentraegerkennung><Name>Kasse</Name>"
            + "</Kostentraeger></Versicherungsschutz></Versicherter></UC_AllgemeineVersicherungsdatenXML>";

        [Fact]
        public void EgkFilesParseAsG1OrG2ByTheirVersion()
        {
            var card = new eGK();
            // The general data is packed with the 8-byte header and the personal data with the
            // 2-byte one, and each parse is told the matching size.
            card.parse(eGKHelper.ParseAsXmlString(CardFile(General, 8), 8),
                eGKHelper.ParseAsXmlString(CardFile(Personal("http://ws.gematik.de/fa/vsdm/vsd/v5.2", "5.2.0"), 2), 2));
            Assert.IsType<PersoenlicheVersichertendaten_G2>(card.PersoenlicheVersichertendaten);
            Assert.Equal("Muster", card.PersoenlicheVersichertendaten.Versicherter.Person.Nachname);
            Assert.IsType<AllgemeineVersicherungsdaten_G1>(card.AllgemeineVersicherungsdaten);
            Assert.Equal("Kasse", card.AllgemeineVersicherungsdaten.Versicherter.Versicherungsschutz.Kostentraeger.Name);

            // The two Personal calls differ only in namespace and version, and that is what
            // selects the G1 or G2 type.
            var g1 = PersoenlicheVersichertendaten.parse(Personal("http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1", "5.1.0"));
            Assert.IsType<PersoenlicheVersichertendaten_G1>(g1);
            Assert.Equal("A1", g1.Versicherter.VersichertenID);
        }

        [Fact]
        public void DataThatIsNoEgkFileIsRejected()
        {
            // A length of 4 followed by four non-gzip bytes, a length of 9 with no data after it,
            // and null input all give null rather than an exception.
            Assert.Null(eGKHelper.ParseAsXmlString(new byte[] { 0, 4, 1, 2, 3, 4 }, 2));
            Assert.Null(eGKHelper.ParseAsXmlString(new byte[] { 0, 9 }, 2));
            Assert.Null(eGKHelper.ParseAsXmlString(null, 8));
            var other = eGKHelper.ParseAsXmlString(CardFile("<Rezept><Arzt>X</Arzt></Rezept>", 2), 2);
            // XML with an unknown root unpacks to a string, but the parser rejects it, just as the
            // general data parser rejects personal data.
            Assert.Throws<InvalidOperationException>(() => PersoenlicheVersichertendaten.parse(other));
            Assert.Throws<InvalidOperationException>(() => AllgemeineVersicherungsdaten.parse(Personal("http://ws.gematik.de/fa/vsdm/vsd/v5.2", "5.2.0")));
        }
    }
}
