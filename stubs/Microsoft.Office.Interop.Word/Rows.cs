// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Rows
    {
        private readonly Table _table;
        private readonly List<Row> _rows = new List<Row>();

        internal Rows(Table table, int rows, int columns)
        {
            _table = table;
            for (var index = 0; index < rows; index++)
            {
                _rows.Add(new Row(table, columns));
            }
        }

        public Row this[int index] => _rows[index - 1];

        public int Count => _rows.Count;

        /// <summary>
        /// Inserts an empty row with as many cells as beforeRow, just above it.
        /// </summary>
        public Row Add(Row beforeRow)
        {
            var row = new Row(_table, beforeRow.Cells.Count);
            _rows.Insert(_rows.IndexOf(beforeRow), row);
            return row;
        }

        internal int IndexOf(Row row)
        {
            return _rows.IndexOf(row) + 1;
        }
    }
}
