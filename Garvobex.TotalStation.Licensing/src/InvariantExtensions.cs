using System.Globalization;

namespace Garvobex.TotalStation
{
    /// <summary>
    /// Culture-invariant text helpers shared by every part of the suite, so numbers written to
    /// files, logs and licence data read back the same on any locale.
    /// </summary>
    public static class InvariantExtensions
    {
        public static string ToStringInvariant(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this uint value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this double value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses with '.' as decimal separator; with acceptComma a ',' counts as one too, as the
        /// number boxes that call it accept "-12,5".
        /// </summary>
        public static double ParseDoubleInvariant(this string text, bool acceptComma)
        {
            return double.Parse(acceptComma ? text.Replace(',', '.') : text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static bool ContainsInvariantIgnoreCase(this string text, string value)
        {
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(text, value, CompareOptions.IgnoreCase) >= 0;
        }
    }
}
