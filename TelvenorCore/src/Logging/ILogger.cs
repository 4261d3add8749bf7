namespace Telvenor.Core.Logging
{
    public interface ILogger
    {
        void Debug(string message);
        void Error(string message);
        void Info(string message);
        void Trace(string message);
        void Warn(string message);
    }

    public interface ILoggerWrapper
    {
        ILogger GetLogger(System.Type type);
    }

    /// <summary>
    /// Marker for `using static`; the app calls none of its members.
    /// </summary>
    public static class LogService
    {
    }
}
