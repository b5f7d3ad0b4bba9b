/*
 * Formats a command call as one request string. It holds a fixed prefix, the command number, a
 * transaction identifier and a colon, then the parameters separated by commas. Each parameter is
 * rendered according to its runtime type.
 */
using System;
using System.Linq;
using System.Text;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class CommandStringBuilder : ICommandStringBuilder
    {
        public string Build(int commandNumber, object[] parameters, int transactionIdentifier)
        {
            StringBuilder commandBuilder = new StringBuilder ();
            // Prefix
            commandBuilder.Append("%R1Q,");
            // Command
            commandBuilder.Append($"{commandNumber}");
            commandBuilder.Append(",");
            // Transaction identifier
            commandBuilder.Append($"{transactionIdentifier}");
            commandBuilder.Append(":");

            // Example: Build(5, new object[] { 2.5, true, "A" }, 7) yields %R1Q,5,7:2.5,1,"A". An
            // empty array leaves the string ending at the colon.
            for (int i = 0; i < parameters.Length; i++)
            {
                if(i>0)
                {
                    commandBuilder.Append(",");
                }

                // Each element must be non-null because GetType is called on it. Enums go out as
                // their integer value and doubles use invariant culture, so the separator is
                // always a dot. Bools become 1 or 0, and strings are wrapped in quotes without
                // escaping.
                if (parameters[i].GetType().IsEnum)
                {
                    // Enum parameter types
                    commandBuilder.Append($"{((int)parameters[i]).ToString()}");
                }
                else if (parameters[i] is double)
                {
                    // Double parameter types
                    commandBuilder.Append($"{((double)parameters[i]).ToString(System.Globalization.CultureInfo.InvariantCulture)}");
                }
                else if (parameters[i] is bool)
                {
                    // Bool parameter types
                    commandBuilder.Append($"{Convert.ToInt32((bool)parameters[i])}");
                }
                else if (parameters[i] is string)
                {
                    // String parameter types
                    commandBuilder.Append($"{"\""}{parameters[i]?.ToString()}{"\""}");
                } else
                {
                    // Other parameter types
                    commandBuilder.Append($"{parameters[i].ToString()}");
                }
            }
            // No line terminator is appended.
            return commandBuilder.ToString();
        }
    }
}
