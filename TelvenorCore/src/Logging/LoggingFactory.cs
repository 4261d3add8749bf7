using System;

namespace Telvenor.Core.Logging
{
    /// <summary>
    /// Hands out loggers by type. A logger taken before Init (field initialisers) resolves the
    /// wrapper each time it logs, so it writes through whatever wrapper Init has set by then;
    /// Init may be called again.
    /// </summary>
    public static class LoggingFactory
    {
        static volatile ILoggerWrapper wrapper;

        public static void Init(ILoggerWrapper loggerWrapper)
        {
            wrapper = loggerWrapper;
        }

        public static ILogger GetLogger(Type type)
        {
            return new ForwardingLogger(type);
        }

        class ForwardingLogger : ILogger
        {
            readonly Type type;

            public ForwardingLogger(Type type) { this.type = type; }

            ILogger Target { get { return wrapper?.GetLogger(type); } }

            public void Debug(string message) { Target?.Debug(message); }
            public void Error(string message) { Target?.Error(message); }
            public void Info(string message) { Target?.Info(message); }
            public void Trace(string message) { Target?.Trace(message); }
            public void Warn(string message) { Target?.Warn(message); }
        }
    }
}
