/*
 * Extension helpers for dates: moving a date back to the start of its week, counting whole years
 * of age, and parsing strings with an exact format. By default the format is yyyyMMdd in de-DE
 * culture.
 */
using System;
using System.Globalization;

using Telvenor.Core.Logging;

namespace labGate_mobile.Android {

    public static class DateTimeExtensions {
        #region Fields

        private static readonly ILogger Logger = LoggingFactory.GetLogger(typeof(DateTimeExtensions));

        #endregion

        #region Public Methods and Operators

        public static DateTime StartOfWeek(
            this DateTime dt,
            DayOfWeek startOfWeek) {
            // Days to step back. For example, with Sunday (0) and a Monday (1) week start, the
            // value -1 becomes 6, which lands on the previous Monday.
            int diff = (int)dt.DayOfWeek - (int)startOfWeek;
            if (diff < 0) {
                diff += 7;
            }

            // .Date drops the time of day, so the result is midnight.
            return dt.AddDays(-1 * diff).Date;
        }

        /// <summary>
        /// Whole years from the birth date to today: the difference of calendar years, less one
        /// before this year's birthday.
        /// </summary>
        public static int AgeToday(this DateTime birth) {
            int age = DateTime.Today.Year - birth.Year;
            return DateTime.Today < birth.AddYears(age) ? age - 1 : age;
        }

        public static DateTime ToDateTime(
            this string s,
            string format = "yyyyMMdd",
            string cultureString = "de-DE") {
            // Parse and unknown-culture errors are logged and then rethrown unchanged.
            try {
                return DateTime.ParseExact(
                    s,
                    format,
                    CultureInfo.GetCultureInfo(cultureString));
            }
            catch (FormatException e) {
                Logger.Debug(e.ToString());
                throw;
            }
            catch (CultureNotFoundException e) {
                Logger.Debug(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Takes the culture object directly, and parse errors are neither logged nor caught.
        /// </summary>
        public static DateTime ToDateTime(this string s, string format, CultureInfo culture) {
            return DateTime.ParseExact(s, format, culture);
        }

        #endregion
    }

}
