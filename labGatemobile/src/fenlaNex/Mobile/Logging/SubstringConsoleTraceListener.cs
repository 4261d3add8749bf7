/*
 * Trace listener that writes to the console and cuts messages to MaxLength characters. A cut
 * message is prefixed with "max/actual": with MaxLength 1024, a 3000-character message prints
 * "1024/3000 " and then its first 1024 characters. Exceptions while writing, such as from a null
 * message, are caught and printed instead of reaching the trace caller.
 */
using System;

namespace fenlaNex.Mobile.Logging
{
    public class SubstringConsoleTraceListener : System.Diagnostics.TraceListener
    {
        /// <summary>
        /// Public and read on every write, so changing it takes effect for the next message. A
        /// negative value makes Substring throw, which the catch reports.
        /// </summary>
        public int MaxLength = 1024;

        public SubstringConsoleTraceListener(int maxLength)
        {
            Name = "SubstringConsoleTraceListener";
            MaxLength = maxLength;
        }

        public SubstringConsoleTraceListener() : this(1024)
        { }

        /// <summary>
        /// Write adds no line break, so consecutive Write calls continue the same console line.
        /// </summary>
        public override void Write(string message)
        {
            try
            {
                if (message.Length > MaxLength)
                {
                    Console.Write(string.Format("{0}/{1} {2}", MaxLength, message.Length,message.Substring(0, Math.Min(message.Length, MaxLength))));
                }
                else
                {
                    // Here the length never exceeds MaxLength, so the whole message is written.
                    Console.Write(message.Substring(0, Math.Min(message.Length, MaxLength)));
                }
            }
            catch (Exception x)
            {
                Console.WriteLine("Fehler SubstringTraceListener: " + x.ToString());
            }
        }

        public override void WriteLine(string message)
        {
            try
            {
                if (message.Length > MaxLength)
                {
                    Console.WriteLine(string.Format("{0}/{1} {2}", MaxLength, message.Length,message.Substring(0, Math.Min(message.Length, MaxLength))));
                }
                else
                {
                    Console.WriteLine(message.Substring(0, Math.Min(message.Length, MaxLength)));
                }
            }
            catch (Exception x)
            {
                Console.WriteLine("Fehler SubstringTraceListener: " + x.ToString());
            }


        }


    }
}
