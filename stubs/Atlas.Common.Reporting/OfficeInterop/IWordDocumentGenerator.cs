// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.OfficeInterop
{
    /// <summary>
    /// Drives Word for one document at a time: new from a template, written at the selection, saved, closed.
    /// </summary>
    public interface IWordDocumentGenerator
    {
        void CreateDocumentFromTemplate(string templatePath);

        /// <summary>
        /// The text the template's footer shows (document property FooterLeftText).
        /// </summary>
        void SetFooterLeftText(string text);

        void UpdateFields();

        void InsertTitle(string title);

        /// <summary>
        /// An empty table at the selection, with the selection in its first cell.
        /// </summary>
        Word.Table InsertTable(int rows, int columns);

        void SetCellText(Word.Table table, int row, int column, string text);

        /// <summary>
        /// Borders in borderColor; with firstRowIsHeader, the first row shaded in headerColor.
        /// </summary>
        void ApplyTableStyle(Word.Table table, Word.WdColor borderColor, Word.WdColor headerColor, bool firstRowIsHeader);

        void AlignCell(Word.Cell cell, ColumnAlignment alignment);

        /// <summary>
        /// An empty line of the given height.
        /// </summary>
        void InsertLineBreak(float heightInPoints);

        void InsertPageBreak();

        void MoveSelectionToEndOfDocument();

        void SaveAs(string fileName);

        void CloseWord();
    }
}
