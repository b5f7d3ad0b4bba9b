// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.StyleDecorators
{
    /// <summary>
    /// Makes the table as wide as the text between the page margins.
    /// </summary>
    public class TableWidthStyleDecorator : IWordTableStyle
    {
        private const float FullWidthInPercent = 100;

        private readonly IWordTableStyle _tableStyle;

        public TableWidthStyleDecorator(IWordTableStyle tableStyle)
        {
            _tableStyle = tableStyle;
        }

        public void StyleTable(DocumentTable documentTable, Word.Table wordTable)
        {
            _tableStyle.StyleTable(documentTable, wordTable);
            wordTable.PreferredWidth = FullWidthInPercent;
        }
    }
}
