/*
 * Joins rows into one text, writing each row as a newline-terminated line with the given cell
 * separator; an empty list gives an empty string.
 */
using Atlas.Common.Reporting.DataStructures.Tabular;
using System.Collections.Generic;
using System.Text;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public class RowConversion
    {
        public string ConvertToSingleString(List<Row> rows, string cellSeparator)
        {
            var stringBuilder = new StringBuilder();

            foreach (var row in rows)
            {
                stringBuilder.AppendLine(row.ToFormattedString(cellSeparator));
            }

            return stringBuilder.ToString();
        }
    }
}
