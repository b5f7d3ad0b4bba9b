// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Atlas.Common.Reporting.WordTable.Styling;
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.StyleDecorators
{
    /// <summary>
    /// Colours a boxed table's cells from its colour scheme: the first (title) row in the title colour, the
    /// other rows in the cell colour.
    /// </summary>
    public class CellSpecificColorsStyleDecorator : IWordTableStyle
    {
        private readonly IWordTableStyle _tableStyle;
        private readonly TableColorStyler _colorStyler;

        public CellSpecificColorsStyleDecorator(IWordTableStyle tableStyle, TableColorStyler colorStyler)
        {
            _tableStyle = tableStyle;
            _colorStyler = colorStyler;
        }

        public void StyleTable(DocumentTable documentTable, Word.Table wordTable)
        {
            _tableStyle.StyleTable(documentTable, wordTable);
            if (documentTable is DocumentBoxedTable boxedTable)
            {
                for (var rowIndex = 1; rowIndex <= wordTable.Rows.Count; rowIndex++)
                {
                    var color = rowIndex == 1 ? boxedTable.ColorScheme.TitleColor : boxedTable.ColorScheme.CellColor;
                    _colorStyler.ColorRow(wordTable.Rows[rowIndex], color);
                }
            }
        }
    }
}
