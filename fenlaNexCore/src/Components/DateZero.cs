/*
 * A date-only value that stands for an unknown date by DateTime.MinValue, with a converter for
 * reading and writing JSON. The constructor drops the time of day, so equality compares calendar
 * days. The equality operators treat null and any MinValue instance alike, and formatting turns
 * such a date into an empty string.
 */
using System;
using Newtonsoft.Json;

namespace fenlaNex.Core.Components
{
    /// <summary>
    /// A date that may be unknown (a birth date). The unknown date is <see cref="Value"/>; it equals
    /// null, so "DateOfBirth != null" means a known date. In JSON it is a date or null.
    /// </summary>
    [JsonConverter(typeof(DateZeroConverter))]
    public sealed class DateZero : IFormattable
    {
        public static readonly DateZero Value = new DateZero(DateTime.MinValue);

        public DateZero(DateTime date)
        {
            // The time is dropped: 1990-05-03 14:30 becomes 1990-05-03 00:00.
            Date = date.Date;
        }

        public DateTime Date { get; }

        public bool IsZero => Date == DateTime.MinValue;

        public string ToShortDateString() => IsZero ? "" : Date.ToShortDateString();

        public string ToString(string format, IFormatProvider formatProvider) => IsZero ? "" : Date.ToString(format, formatProvider);

        /// <summary>
        /// Uses the current culture's "d" pattern, because the provider is null.
        /// </summary>
        public override string ToString() => ToString("d", null);

        public static implicit operator DateZero(DateTime date) => new DateZero(date);

        public static bool operator ==(DateZero a, DateZero b)
        {
            // Two null-or-unknown dates are equal, an unknown date and a known one are not, and
            // two known dates compare by day. For example, null == DateZero.Value is true.
            bool aZero = a is null || a.IsZero, bZero = b is null || b.IsZero;
            return aZero || bZero ? aZero == bZero : a.Date == b.Date;
        }

        public static bool operator !=(DateZero a, DateZero b) => !(a == b);

        public override bool Equals(object obj) => obj is DateZero other && this == other;

        /// <summary>
        /// Every MinValue instance has the same Date and so the same hash, which agrees with ==.
        /// </summary>
        public override int GetHashCode() => Date.GetHashCode();
    }

    public class DateZeroConverter : JsonConverter<DateZero>
    {
        public override void WriteJson(JsonWriter writer, DateZero value, JsonSerializer serializer)
        {
            // This uses the overloaded ==, so DateZero.Value is also written as JSON null. A known
            // date is written as yyyy-MM-dd.
            if (value == null)
                writer.WriteNull();
            else
                writer.WriteValue(value.Date.ToString("yyyy-MM-dd"));
        }

        public override DateZero ReadJson(JsonReader reader, Type objectType, DateZero existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A token the reader already parsed as a date is used directly. A null or empty string
            // becomes DateZero.Value, and any other text is parsed with the invariant culture,
            // which throws on text it cannot read.
            if (reader.TokenType == JsonToken.Date)
                return new DateZero((DateTime)reader.Value);
            string text = reader.Value as string;
            return string.IsNullOrEmpty(text) ? DateZero.Value : new DateZero(DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
