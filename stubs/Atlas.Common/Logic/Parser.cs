// Stands in for the maker's shared library Atlas.Common.
using System.Globalization;

namespace Atlas.Common.Logic
{
    /// <summary>
    /// Culture-invariant parsing: a static double parser and a sequential reader over tokens.
    /// </summary>
    public class Parser
    {
        private readonly string[] _tokens;
        private int _position;

        public Parser(string[] tokens)
        {
            _tokens = tokens;
        }

        /// <summary>
        /// Parses text written with the invariant culture, e.g. "0.0345".
        /// </summary>
        public static double Double(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public int ReadInt()
        {
            return int.Parse(ReadToken(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public uint ReadUint()
        {
            return uint.Parse(ReadToken(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private string ReadToken()
        {
            return _tokens[_position++];
        }
    }
}
