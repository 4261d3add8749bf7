/*
 * Writes log lines to the console as "[time ]LEVEL TypeName message", one WriteLine per call. Each
 * of the five level methods returns at once when OutputOff is set, so a silenced logger costs only
 * the flag check. BuildPreMessage supplies the prefix they share.
 */
using System;
using System.Text;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Logging.ConsoleLogging
{
    public class ConsoleLogger : ILogger
    {
        /// <summary>
        /// Only its Name is printed, so two classes with the same name in different namespaces look
        /// alike in the output.
        /// </summary>
        private Type LoggingFor;
        private bool WithTime;
        private bool OutputOff;

        public ConsoleLogger(Type loggingFor, bool withTime, bool outputOff)
        {
            LoggingFor = loggingFor;
            WithTime = withTime;
            OutputOff = outputOff;
        }

        public void Debug(string message)
        {
            // The flag is fixed at construction, so a logger cannot be switched on or off later.
            if(OutputOff)
            {
                return;
            }
            Console.WriteLine(BuildPreMessage("DEBUG") + message);
        }

        public void Error(string message)
        {
            if (OutputOff)
            {
                return;
            }
            Console.WriteLine(BuildPreMessage("ERROR") + message);
        }

        public void Info(string message)
        {
            if (OutputOff)
            {
                return;
            }
            Console.WriteLine(BuildPreMessage("INFO") + message);
        }

        public void Trace(string message)
        {
            if (OutputOff)
            {
                return;
            }
            Console.WriteLine(BuildPreMessage("TRACE") + message);
        }

        public void Warn(string message)
        {
            if (OutputOff)
            {
                return;
            }
            Console.WriteLine(BuildPreMessage("WARN") + message);
        }

        private string BuildPreMessage(string level)
        {
            StringBuilder sb = new StringBuilder();

            if (WithTime)
            {
                // Local time, 24-hour clock, to the millisecond.
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                sb.Append(" ");
            }

            // Level and type name each carry a trailing space, so the message follows directly,
            // e.g. "DEBUG PatientData GetPatientsList Filter=".
            sb.Append(level + " ");
            sb.Append(this.LoggingFor.Name + " ");

            return sb.ToString();
        }
    }
}
