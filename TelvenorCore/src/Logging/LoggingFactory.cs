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
            // the wrapper last seen and the logger it gave; asked again only after Init sets another
            Tuple<ILoggerWrapper, ILogger> resolved = Tuple.Create<ILoggerWrapper, ILogger>(null, null);

            public ForwardingLogger(Type type) { this.type = type; }

            ILogger Target
            {
                get
                {
                    var current = wrapper;
                    var last = resolved;
                    if (last.Item1 != current)
                        resolved = last = Tuple.Create(current, current?.GetLogger(type));
                    return last.Item2;
                }
            }

            public void Debug(string message) { Target?.Debug(message); }
            public void Error(string message) { Target?.Error(message); }
            public void Info(string message) { Target?.Info(message); }
            public void Trace(string message) { Target?.Trace(message); }
            public void Warn(string message) { Target?.Warn(message); }
        }
    }
}
