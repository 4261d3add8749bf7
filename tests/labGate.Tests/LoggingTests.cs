/*
 * Exercises the app's logging wrappers the way callers use them. It covers the Android wrapper,
 * which writes the phone log and optionally echoes to the console, the plain console wrapper, the
 * TCP wrapper sending JSON records, and trace listeners that forward Trace output. Console_ swaps
 * Console.Out for a buffer around an action and returns what was written, and Logged looks for a
 * line in the phone's log. Tests that call LoggingFactory.Init end with Init(null), and added
 * trace listeners are removed in finally, because both are process-wide.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using fenlaNex.Mobile.Logging;
using fenlaNex.Mobile.Logging.ConsoleLogging;
using fenlaNex.Mobile.Logging.TcpLoggering;
using labGate_mobile.Android.Resources.Logging;
using Telvenor.Core.Logging;
using Xunit;

namespace labGate.Tests
{
    /// <summary>The app's logging classes, used as a caller uses them. Console and LoggingFactory are process-wide, hence "App".</summary>
    [Collection("App")]
    public class LoggingTests
    {
        static string Console_(Action act)
        {
            TextWriter old = Console.Out;
            var text = new StringWriter();
            Console.SetOut(text);
            // The finally restores the old writer even when the action throws, so a failing test
            // doesn't leave the console redirected.
            try { act(); } finally { Console.SetOut(old); }
            return text.ToString();
        }

        static bool Logged(string line)
        {
            lock (StandIn.Phone.LogLines) return StandIn.Phone.LogLines.Contains(line);
        }

        [Fact]
        public void AndroidLoggerWritesTheLogAndEchoesToTheConsoleWhenAsked()
        {
            var wrapper = new AndroidLoggingWrapper("Sample Lab");
            LoggingFactory.Init(wrapper);
            ILogger logger = LoggingFactory.GetLogger(typeof(LoggingTests));
            string quiet = Console_(() => logger.Info("quiet"));
            // Logs from many threads at once through loggers for up to 2000 types. The later check
            // on the String tag shows that the tag is the short type name.
            Parallel.ForEach(typeof(object).Assembly.GetTypes().Take(2000), t => LoggingFactory.GetLogger(t).Debug("worker"));
            wrapper.LogToConsole = true;
            string echoed = Console_(() => { logger.Trace("loud"); logger.Error("bad"); });
            // Resets the factory so later tests don't write through this wrapper.
            LoggingFactory.Init(null);

            Assert.True(Logged("I/Sample Lab: LoggingTests quiet"));
            Assert.True(Logged("D/Sample Lab: LoggingTests loud"));
            Assert.True(Logged("E/Sample Lab: LoggingTests bad"));
            Assert.True(Logged("D/Sample Lab: String worker"));
            // Nothing was echoed before LogToConsole was set, although the quiet line still
            // reached the phone log.
            Assert.DoesNotContain("quiet", quiet);
            Assert.Contains(" TRACE Sample Lab LoggingTests loud", echoed);
            Assert.Contains(" ERROR Sample Lab LoggingTests bad", echoed);
        }

        [Fact]
        public void ConsoleLoggerWritesTimeLevelTypeAndMessageUnlessSwitchedOff()
        {
            string on = Console_(() => new ConsoleLoggingWrapper(true, false).GetLogger(typeof(LoggingTests)).Warn("careful"));
            // The wrapper built with a second argument of true writes nothing.
            string off = Console_(() => new ConsoleLoggingWrapper(true, true).GetLogger(typeof(LoggingTests)).Error("hidden"));

            Assert.Matches(@"\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} WARN LoggingTests careful", on);
            Assert.DoesNotContain("hidden", off);
        }

        [Fact]
        public void TcpLoggerSendsJsonRecordsToTheListener()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                var wrapper = new TcpLoggingWrapper("127.0.0.1", port);
                // Accept runs before anything is logged, so the wrapper has to connect on its own
                // after construction, not on its first message.
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // Quotes and backslashes in the message check that the JSON record escapes
                    // them.
                    wrapper.GetLogger(typeof(LoggingTests)).Info("say \"hi\" \\ to C:\\lab");
                    wrapper.GetLogger(typeof(string)).Error("zwei");
                    var received = new MemoryStream();
                    NetworkStream stream = peer.GetStream();
                    // The timeout makes a missing record fail the read after five seconds instead
                    // of blocking.
                    stream.ReadTimeout = 5000;
                    // Each record ends in a NUL byte. Reading stops after the second NUL or at the
                    // end of the stream, and the NULs are kept so the split below can separate the
                    // records.
                    for (int nuls = 0, b; nuls < 2 && (b = stream.ReadByte()) >= 0; received.WriteByte((byte)b))
                        if (b == 0) nuls++;
                    JsonElement[] records = Encoding.UTF8.GetString(received.ToArray()).Split('\0', StringSplitOptions.RemoveEmptyEntries)
                        .Select(r => JsonDocument.Parse(r).RootElement).ToArray();

                    Assert.Equal(2, records.Length);
                    // Unlike the Android wrapper, the tag here is the full type name.
                    Assert.Equal(typeof(LoggingTests).FullName, records[0].GetProperty("Tag").GetString());
                    Assert.Equal("INFO", records[0].GetProperty("Level").GetString());
                    Assert.Equal("say \"hi\" \\ to C:\\lab", records[0].GetProperty("Message").GetString());
                    Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$", records[0].GetProperty("TimeString").GetString());
                    Assert.Equal("ERROR", records[1].GetProperty("Level").GetString());
                    Assert.Equal("zwei", records[1].GetProperty("Message").GetString());
                }
                Assert.Equal("127.0.0.1", wrapper.HostIp);
                Assert.Equal(port, wrapper.Port);
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void TraceOutputReachesTheLoggerAndTheCutConsole()
        {
            var wrapper = new AndroidLoggingWrapper("Sample Lab") { LogToConsole = true };
            LoggingFactory.Init(wrapper);
            var toLogger = new TelvenorLoggerTraceListener(true);
            var cut = new SubstringConsoleTraceListener(10);
            Trace.Listeners.Add(toLogger);
            Trace.Listeners.Add(cut);
            string console;
            try
            {
                console = Console_(() =>
                {
                    Trace.WriteLine("Calling 'https://lab/ä'");
                    Trace.Write("Sending a request");
                });
            }
            finally
            {
                Trace.Listeners.Remove(toLogger);
                Trace.Listeners.Remove(cut);
                LoggingFactory.Init(null);
            }

            // The WriteLine text reaches the logger as Base64 of its UTF-8 bytes, while the Write
            // text arrives as written; both are logged at debug level and echoed as TRACE.
            string base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("Calling 'https://lab/ä'"));
            Assert.Contains(" TRACE Sample Lab TelvenorLoggerTraceListener " + base64, console);
            Assert.True(Logged("D/Sample Lab: TelvenorLoggerTraceListener " + base64));
            Assert.True(Logged("D/Sample Lab: TelvenorLoggerTraceListener Sending a request"));
            // The cut listener prints the full length, then the first 10 characters. The URL line
            // has 23 characters and 'Sending a request' has 17, and only WriteLine ends with a
            // newline.
            Assert.Contains("10/23 Calling 'h" + Environment.NewLine, console);
            Assert.Contains("10/17 Sending a ", console);
        }
    }
}
