// Stands in for Word's interop assembly (Word is a host program that can't run here).
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A table in the document. Rows and cells count from 1, as in Word.
    /// </summary>
    public class Table
    {
        internal Table(Document document, int rows, int columns)
        {
            Document = document;
            Rows = new Rows(this, rows, columns);
        }

        internal Document Document { get; }

        public Rows Rows { get; }

        /// <summary>
        /// In percent of the text width between the page margins; 0 lets the table fit its content.
        /// </summary>
        public float PreferredWidth { get; set; }

        public WdColor BorderColor { get; set; }

        public Cell Cell(int row, int column)
        {
            return Rows[row].Cells[column];
        }

        /// <summary>
        /// Puts the selection into the table, at its first cell.
        /// </summary>
        public void Select()
        {
            Cell(1, 1).Select();
        }
    }
}
