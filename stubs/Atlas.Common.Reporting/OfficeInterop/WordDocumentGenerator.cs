// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.OfficeInterop
{
    public class WordDocumentGenerator : IWordDocumentGenerator
    {
        private const string FooterLeftTextProperty = "FooterLeftText";
        private const float TitleFontSize = 16;

        internal Word.Document Document { get; private set; }

        public void CreateDocumentFromTemplate(string templatePath)
        {
            Document = new Word.Document(templatePath);
        }

        public void SetFooterLeftText(string text)
        {
            Document.SetCustomProperty(FooterLeftTextProperty, text);
        }

        public void UpdateFields()
        {
            Document.UpdateFields();
        }

        public void InsertTitle(string title)
        {
            var font = Document.Selection.Font;
            var size = font.Size;
            font.Size = TitleFontSize;
            font.Bold = 1;
            Document.Selection.Text = title;
            font.Size = size;
            font.Bold = 0;
        }

        public Word.Table InsertTable(int rows, int columns)
        {
            return Document.Selection.AddTable(rows, columns);
        }

        public void SetCellText(Word.Table table, int row, int column, string text)
        {
            table.Cell(row, column).Select();
            Document.Selection.Text = text;
        }

        public void ApplyTableStyle(Word.Table table, Word.WdColor borderColor, Word.WdColor headerColor, bool firstRowIsHeader)
        {
            table.BorderColor = borderColor;
            if (firstRowIsHeader)
            {
                table.Rows[1].Shading.BackgroundPatternColor = headerColor;
            }
        }

        /// <summary>
        /// ColumnAlignment lists left, center and right in the order of Word's paragraph alignments.
        /// </summary>
        public void AlignCell(Word.Cell cell, ColumnAlignment alignment)
        {
            cell.Alignment = (Word.WdParagraphAlignment)alignment;
        }

        public void InsertLineBreak(float heightInPoints)
        {
            var font = Document.Selection.Font;
            var size = font.Size;
            font.Size = heightInPoints;
            Document.Selection.TypeParagraph();
            font.Size = size;
        }

        public void InsertPageBreak()
        {
            Document.Selection.InsertBreak();
        }

        public void MoveSelectionToEndOfDocument()
        {
            Document.Selection.EndKey();
        }

        public void SaveAs(string fileName)
        {
            Document.SaveAs(fileName);
        }

        /// <summary>
        /// Also safe when no document was made.
        /// </summary>
        public void CloseWord()
        {
            Document?.Close();
            Document = null;
        }
    }
}
