/*
 * Opens one TCP connection to the log host at construction and shares that client with every
 * TcpLogger it creates. A failed connect is only printed to the console; loggers still receive the
 * client, and TcpLogger sends only while it reports connected. Changing HostIp or Port afterwards
 * does not reconnect.
 */
using System;
using System.Net.Sockets;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Logging.TcpLoggering
{
    public class TcpLoggingWrapper : ILoggerWrapper
    {
        public string HostIp { get; set; }
        public int Port { get; set; }

        private TcpClient logClient;

        public TcpLoggingWrapper(string hostIp, int port)
        {
            HostIp = hostIp;
            Port = port;
            logClient = new TcpClient();

            try
            {
                logClient.Connect(hostIp, port);
            }
            catch (Exception x)
            {
                Console.WriteLine("Fehler logClient Connect: " + x.ToString());
            }
        }
        public ILogger GetLogger(Type type)
        {
            return new TcpLogging.TcpLogger(type, logClient);
        }
    }
}
