// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Cells : IEnumerable<Cell>
    {
        private readonly List<Cell> _cells = new List<Cell>();

        internal Cells(Row row, int columns)
        {
            for (var index = 0; index < columns; index++)
            {
                _cells.Add(new Cell(row, 100f / columns));
            }
        }

        /// <summary>
        /// An index of 0 or above Count throws ArgumentOutOfRangeException in this stub, where Word
        /// throws a COMException.
        /// </summary>
        public Cell this[int index] => _cells[index - 1];

        public int Count => _cells.Count;

        internal int IndexOf(Cell cell)
        {
            return _cells.IndexOf(cell) + 1;
        }

        internal void Remove(Cell cell)
        {
            _cells.Remove(cell);
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            return _cells.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
