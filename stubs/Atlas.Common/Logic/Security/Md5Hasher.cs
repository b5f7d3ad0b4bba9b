// Stands in for the maker's shared library Atlas.Common.
using System.Security.Cryptography;
using System.Text;

namespace Atlas.Common.Logic.Security
{
    public class Md5Hasher
    {
        /// <summary>
        /// MD5 of the text's UTF-8 bytes, as 32 lower-case hex digits.
        /// </summary>
        public string ComputeHash(string text)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                var builder = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    builder.Append(b.ToString("x2"));
                }

                return builder.ToString();
            }
        }
    }
}
