// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Drawing;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The caret: either in a table cell or between two parts of the document's text (paragraphs, tables,
    /// pictures, page breaks). Writing outside a table adds a paragraph at the caret.
    /// </summary>
    public class Selection
    {
        private readonly Document _document;
        private Cell _cell;
        private int _position;

        internal Selection(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// The font of the text written from here on.
        /// </summary>
        public Font Font { get; } = new Font { Name = "Arial", Size = 10 };

        public string Text
        {
            set
            {
                if (_cell != null)
                {
                    _cell.Text = value;
                }
                else
                {
                    Insert(new Paragraph(value, Font.Copy()));
                }
            }
        }

        public void TypeParagraph()
        {
            Insert(new Paragraph("", Font.Copy()));
        }

        public void InsertBreak()
        {
            Insert(new PageBreak());
        }

        public Table AddTable(int rows, int columns)
        {
            var table = new Table(_document, rows, columns);
            Insert(table);
            _cell = table.Cell(1, 1);
            return table;
        }

        public InlineShape AddPicture(Image image)
        {
            var inlineShape = new InlineShape(image);
            Insert(inlineShape);
            return inlineShape;
        }

        /// <summary>
        /// Sets a tab stop, in points, for the selected cell or, outside a table, for the paragraph before the
        /// caret.
        /// </summary>
        public void AddTabStop(float position)
        {
            if (_cell != null)
            {
                _cell.TabStops.Add(position);
            }
            else if (_position > 0 && _document.Content[_position - 1] is Paragraph paragraph)
            {
                paragraph.TabStops.Add(position);
            }
        }

        /// <summary>
        /// One line down: to the next row of a table (same column), out of the table's last row to just after
        /// the table, or past the next part of the text.
        /// </summary>
        public void MoveDown()
        {
            if (_cell == null)
            {
                if (_position < _document.Content.Count)
                {
                    _position++;
                }
                return;
            }

            var row = _cell.Row;
            var rows = row.Table.Rows;
            var rowIndex = rows.IndexOf(row);
            if (rowIndex < rows.Count)
            {
                var nextRow = rows[rowIndex + 1];
                _cell = nextRow.Cells[System.Math.Min(row.Cells.IndexOf(_cell), nextRow.Cells.Count)];
            }
            else
            {
                _position = _document.Content.IndexOf(row.Table) + 1;
                _cell = null;
            }
        }

        /// <summary>
        /// To the beginning of the document.
        /// </summary>
        public void HomeKey()
        {
            _cell = null;
            _position = 0;
        }

        /// <summary>
        /// To the end of the document.
        /// </summary>
        public void EndKey()
        {
            _cell = null;
            _position = _document.Content.Count;
        }

        internal void SelectCell(Cell cell)
        {
            _cell = cell;
        }

        private void Insert(object part)
        {
            _document.Content.Insert(_position, part);
            _position++;
        }
    }
}
