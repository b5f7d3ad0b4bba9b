// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Atlas.Common.Reporting.OfficeInterop;
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.StyleDecorators
{
    /// <summary>
    /// Aligns each column's cells as the column asks.
    /// </summary>
    public class ColumnAlignmentStyleDecorator : IWordTableStyle
    {
        private readonly IWordTableStyle _tableStyle;
        private readonly IWordDocumentGenerator _wordGenerator;

        public ColumnAlignmentStyleDecorator(IWordTableStyle tableStyle, IWordDocumentGenerator wordGenerator)
        {
            _tableStyle = tableStyle;
            _wordGenerator = wordGenerator;
        }

        public void StyleTable(DocumentTable documentTable, Word.Table wordTable)
        {
            _tableStyle.StyleTable(documentTable, wordTable);
            for (var rowIndex = 1; rowIndex <= wordTable.Rows.Count; rowIndex++)
            {
                var cells = wordTable.Rows[rowIndex].Cells;
                for (var columnIndex = 1; columnIndex <= cells.Count && columnIndex <= documentTable.Columns.Count; columnIndex++)
                {
                    _wordGenerator.AlignCell(cells[columnIndex], documentTable.Columns[columnIndex - 1].Alignment);
                }
            }
        }
    }
}
