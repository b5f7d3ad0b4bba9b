// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Cell
    {
        internal Cell(Row row, float width)
        {
            Row = row;
            Width = width;
        }

        internal Row Row { get; }

        internal List<float> TabStops { get; } = new List<float>();

        /// <summary>
        /// The cell's text (Word keeps it in the cell's range).
        /// </summary>
        public string Text { get; set; } = "";

        public Shading Shading { get; } = new Shading();

        /// <summary>
        /// In percent of the table width.
        /// </summary>
        public float Width { get; set; }

        public WdParagraphAlignment Alignment { get; set; }

        public void Select()
        {
            Row.Table.Document.Selection.SelectCell(this);
        }

        /// <summary>
        /// Joins this cell and the cells after it up to mergeTo (same row) into this cell, which takes their width
        /// and text.
        /// </summary>
        public void Merge(Cell mergeTo)
        {
            var cells = Row.Cells;
            var merged = cells.Skip(cells.IndexOf(this)).Take(cells.IndexOf(mergeTo) - cells.IndexOf(this)).ToList();
            foreach (var cell in merged)
            {
                Width += cell.Width;
                Text = string.Join("\r", new[] { Text, cell.Text }.Where(text => text != ""));
                cells.Remove(cell);
            }
        }
    }
}
