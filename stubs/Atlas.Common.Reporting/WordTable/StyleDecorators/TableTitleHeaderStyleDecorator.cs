// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Atlas.Common.Reporting.WordTable.Styling;
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.StyleDecorators
{
    /// <summary>
    /// Puts the table's title in a new first row, merged across all columns.
    /// </summary>
    public class TableTitleHeaderStyleDecorator : IWordTableStyle
    {
        private readonly IWordTableStyle _tableStyle;
        private readonly WordCellMerger _cellMerger;

        public TableTitleHeaderStyleDecorator(IWordTableStyle tableStyle, WordCellMerger cellMerger)
        {
            _tableStyle = tableStyle;
            _cellMerger = cellMerger;
        }

        public void StyleTable(DocumentTable documentTable, Word.Table wordTable)
        {
            _tableStyle.StyleTable(documentTable, wordTable);
            var titleRow = wordTable.Rows.Add(wordTable.Rows[1]);
            _cellMerger.MergeRow(titleRow).Text = documentTable.Title;
        }
    }
}
