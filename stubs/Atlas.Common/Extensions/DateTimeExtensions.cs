// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Globalization;

namespace Atlas.Common.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// ISO 8601 local date and time, e.g. "2024-03-05T14:07:09"; DateTime.Parse reads it back.
        /// </summary>
        public static string ToISO8601(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ISO-style date and time for reports, e.g. "2024-03-05 14:07:09".
        /// </summary>
        public static string ToIso8601DateTime(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
