// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.Utils
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }
    }
}
