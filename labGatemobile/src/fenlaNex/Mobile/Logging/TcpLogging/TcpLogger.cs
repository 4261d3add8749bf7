using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Logging.TcpLogging
{
    public class TcpLogger : ILogger
    {
        private TcpClient TcpClient;
        private Type LoggingFor;

        public TcpLogger(Type type, TcpClient tcpClient)
        {
            LoggingFor = type;
            TcpClient = tcpClient;
        }
        public void Debug(string message)
        {
            SendMessage("DEBUG", message);
        }

        public void Error(string message)
        {
            SendMessage("ERROR", message);
        }

        public void Info(string message)
        {
            SendMessage("INFO", message);

        }

        public void Trace(string message)
        {
            SendMessage("TRACE", message);
        }

        public void Warn(string message)
        {
            SendMessage("WARN", message);
        }


        /// <summary>
        /// Sends one JSON object ended by a NUL byte, which the receiver uses as a frame boundary.
        /// The message is escaped as a JSON string, so quotes and backslashes inside it stay valid JSON.
        /// </summary>
        private void SendMessage(string level, string message)
        {
            // Nothing is buffered while disconnected, so messages from that time are dropped.
            if (this.TcpClient != null && this.TcpClient.Connected)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("{");

                sb.Append(String.Format("\"Tag\":\"{0}\"", this.LoggingFor));
                sb.Append(@",""TimeString"":""" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + @""", ");
                sb.Append(@"""Level"":""" + level + @""", ");

                sb.Append(@"""Message"":""" + System.Web.HttpUtility.JavaScriptStringEncode(message) + @"""");

                sb.Append("}");
                sb.Append("\0");

                NetworkStream stream = this.TcpClient.GetStream();
                try
                {
                    stream.Write(Encoding.UTF8.GetBytes(sb.ToString()), 0, Encoding.UTF8.GetBytes(sb.ToString()).Length);
                    stream.Flush();
                }
                catch (IOException)
                {
                    // The connection was lost; the message is dropped.
                }
            }
        }
    }
}
