/*
 * Factory that creates a new ConsoleLogger per request. Each logger copies WithTime and OutputOff
 * when created, so later changes to these properties reach only loggers created afterwards.
 */
using System;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Logging.ConsoleLogging
{
    public class ConsoleLoggingWrapper : ILoggerWrapper
    {
        public bool WithTime { get; set; }

        public bool OutputOff { get; set; }

        public ConsoleLoggingWrapper(bool withTime, bool outputOff)
        {
            WithTime = withTime;
            OutputOff = outputOff;
        }

        public ILogger GetLogger(System.Type type)
        {
            return new ConsoleLogger(type, WithTime, OutputOff);
        }
    }
}
