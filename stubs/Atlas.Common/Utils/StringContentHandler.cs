// Stands in for the maker's shared library Atlas.Common.
using System.IO;
using System.Linq;
using System.Text;

namespace Atlas.Common.Utils
{
    public class StringContentHandler
    {
        private static readonly char[] InvalidCharacters =
            Path.GetInvalidFileNameChars().Union(Path.GetInvalidPathChars()).Union(new[] { '<', '>', ':', '"', '/', '\\', '|', '?', '*' }).ToArray();

        /// <summary>
        /// Replaces every character that may not appear in a file or folder name.
        /// </summary>
        public string ReplaceInvalidCharacters(string text, char replacement)
        {
            return ReplaceInvalidCharacters(text, replacement, CaseSensitivity.CaseSensitive);
        }

        /// <summary>
        /// The same; the characters that are not allowed have no case, so both CaseSensitivity values
        /// give the same result.
        /// </summary>
        public string ReplaceInvalidCharacters(string text, char replacement, CaseSensitivity caseSensitivity)
        {
            var builder = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                builder.Append(InvalidCharacters.Contains(c) ? replacement : c);
            }

            return builder.ToString();
        }
    }
}
