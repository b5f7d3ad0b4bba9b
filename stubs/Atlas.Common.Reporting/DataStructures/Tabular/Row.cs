// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Collections.Generic;

namespace Atlas.Common.Reporting.DataStructures.Tabular
{
    /// <summary>
    /// One line of a table: its cells' texts, in column order. A row may hold fewer cells than its table has
    /// columns; a row with no cells is a blank line.
    /// </summary>
    public class Row
    {
        public Row(params string[] cells)
        {
            Cells = cells;
        }

        public IReadOnlyList<string> Cells { get; }

        public string ToFormattedString(string cellSeparator)
        {
            return string.Join(cellSeparator, Cells);
        }
    }
}
