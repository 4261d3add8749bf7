/*
 * Checks that a logger taken from LoggingFactory before Init writes to whichever wrapper was set
 * most recently, not to one fixed when the logger was taken.
 */
using System;
using System.Collections.Generic;
using Telvenor.Core.Logging;
using Xunit;

namespace labGate.Tests
{
    [Collection("App")]
    public class LoggingFactoryTests
    {
        /// <summary>
        /// Acts as both wrapper and logger, recording each call behind its level letter.
        /// </summary>
        class ListWrapper : ILoggerWrapper, ILogger
        {
            public readonly List<string> Lines = new List<string>();
            public ILogger GetLogger(Type type) { return this; }
            public void Debug(string message) { Lines.Add("D " + message); }
            public void Error(string message) { Lines.Add("E " + message); }
            public void Info(string message) { Lines.Add("I " + message); }
            public void Trace(string message) { Lines.Add("T " + message); }
            public void Warn(string message) { Lines.Add("W " + message); }
        }

        [Fact]
        public void LoggerTakenBeforeInitWritesThroughTheWrapperSetLater()
        {
            // Taken before either Init: 'one' lands only in the first wrapper and 'two', logged
            // after the second Init, only in the second.
            ILogger early = LoggingFactory.GetLogger(typeof(LoggingFactoryTests));
            var first = new ListWrapper();
            var second = new ListWrapper();
            LoggingFactory.Init(first);
            early.Debug("one");
            LoggingFactory.Init(second);
            early.Warn("two");
            Assert.Equal(new[] { "D one" }, first.Lines);
            Assert.Equal(new[] { "W two" }, second.Lines);
        }
    }
}
