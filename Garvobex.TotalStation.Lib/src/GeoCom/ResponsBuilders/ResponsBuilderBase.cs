namespace Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders
{
    /// <summary>
    /// Turns the positional parameters of one parsed reply into its typed result. The instrument
    /// sends numbers in the invariant format, with '.' as the decimal separator.
    /// </summary>
    public abstract class ResponsBuilderBase<T>
    {
        public abstract T Build(ParsedResponse response);

        protected double ParseDouble(string s)
        {
            var parser = new InvariantDoubleParser();
            return parser.Parse(s);
        }

        protected long ParseLong(string s)
        {
            return long.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected int ParseInt(string s)
        {
            return int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
