// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Row
    {
        internal Row(Table table, int columns)
        {
            Table = table;
            Cells = new Cells(this, columns);
            Shading = new Shading(() => Cells.Select(cell => cell.Shading));
        }

        internal Table Table { get; }

        public Cells Cells { get; }

        public Shading Shading { get; }

        /// <summary>
        /// In points; 0 lets the row fit its text.
        /// </summary>
        public float Height { get; set; }
    }
}
