/*
 * Styles Word tables by forwarding to a fixed chain of decorators, built once per instance around
 * the base GarvobexColors style.
 */
using Atlas.Common.Reporting;
using OfficeInterop = Atlas.Common.Reporting.OfficeInterop;
using Atlas.Common.Reporting.WordTable;
using Atlas.Common.Reporting.WordTable.StyleDecorators;
using Atlas.Common.Reporting.WordTable.Styling;
using Word = Microsoft.Office.Interop.Word;

namespace Garvobex.TotalStation.Tools.Common
{
    public class DefaultTotalStationTableStyle : IWordTableStyle
    {
        private readonly IWordTableStyle _tableStyle;

        public DefaultTotalStationTableStyle(OfficeInterop.IWordDocumentGenerator wordGenerator)
        {
            // From the inside out, the nesting is: base style, column widths, table width, title
            // header with cell merging, then cell-specific colours. Column alignment wraps the
            // whole chain. Reordering these constructors changes which decorator wraps which.
            CellSpecificColorsStyleDecorator tableStylePart2 = new CellSpecificColorsStyleDecorator(new TableTitleHeaderStyleDecorator(new TableWidthStyleDecorator(new ColumnWidthStyleDecorator(new DefaultGarvobexWordTableStyle(wordGenerator))), new WordCellMerger()), new TableColorStyler());
            _tableStyle = new ColumnAlignmentStyleDecorator(tableStylePart2, wordGenerator);
        }

        public void StyleTable(DocumentTable documentTable, Word.Table wordTable)
        {
            _tableStyle.StyleTable(documentTable, wordTable);
        }
    }
}
