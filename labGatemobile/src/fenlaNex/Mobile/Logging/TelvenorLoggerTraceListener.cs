/*
 * Bridges System.Diagnostics trace output into this type's Telvenor logger, writing every message
 * at Trace level. WriteLine can Base64-encode the message's UTF-8 bytes, turning "ab" into "YWI=",
 * so line breaks and other characters reach the logger as Base64 characters only; Write never
 * encodes. Failures are logged at Debug through the same logger.
 */
using System;
using System.Text;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Logging
{
    public class TelvenorLoggerTraceListener : System.Diagnostics.TraceListener
    {
        public bool MessageAsBase64 { get; private set; }
        private ILogger Logger = LoggingFactory.GetLogger(typeof(TelvenorLoggerTraceListener));

        public TelvenorLoggerTraceListener(bool messageAsBase64)
        {
            Name = "TelvenorLoggerTraceListener";
            MessageAsBase64 = messageAsBase64;
        }

        public override void Write(string message)
        {
            try
            {
                this.Logger.Trace(message);
            }
            catch (Exception x)
            {
                this.Logger.Debug("Fehler TelvenorLoggerTraceListener: " + x.ToString());
            }            
        }

        public override void WriteLine(string message)
        {
            try
            {
                if (MessageAsBase64)
                {
                    // A null message makes GetBytes throw, which the catch below logs.
                    string base64Text = Convert.ToBase64String(Encoding.UTF8.GetBytes(message));
                    
                    this.Logger.Trace(base64Text);
                }
                else
                {
                    this.Logger.Trace(message);
                }
            }
            catch (Exception x)
            {
                this.Logger.Debug("Fehler TelvenorLoggerTraceListener: " + x.ToString());
            }


        }


    }
}
