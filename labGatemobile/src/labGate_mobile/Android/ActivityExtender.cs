/*
 * Static helpers: CopyOfRange returns a new array holding the bytes of src from start up to but
 * not including end, and ExtendedDebugOut writes a message at debug level through the class's
 * shared logger.
 */
using Android.App;
using Android.OS;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android
{
    public class ActivityExtender
    {
        public static byte[] CopyOfRange(byte[] src, int start, int end)
        {
            // The end index is exclusive: start 2 and end 5 give len 3 and copy src[2], src[3] and
            // src[4]; end equal to start gives an empty array.
            var len = end - start;
            var dest = new byte[len];
            System.Array.Copy (src, start, dest, 0, len);
            return dest;
        }

        /// <summary>
        /// Print debug Output
        /// </summary>
        /// <param name="debugMessage"></param>
        public static void ExtendedDebugOut(string debugMessage)
        {
            Logger.Debug(debugMessage);
        }

        /// <summary>
        /// A single logger is created for the type and used by every ExtendedDebugOut call.
        /// </summary>
        static Telvenor.Core.Logging.ILogger Logger = Telvenor.Core.Logging.LoggingFactory.GetLogger(typeof(ActivityExtender));
    }
}
