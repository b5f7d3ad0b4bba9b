// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.StyleDecorators
{
    /// <summary>
    /// Gives each column its share of the table width; columns without a width share what the others leave.
    /// </summary>
    public class ColumnWidthStyleDecorator : IWordTableStyle
    {
        private readonly IWordTableStyle _tableStyle;

        public ColumnWidthStyleDecorator(IWordTableStyle tableStyle)
        {
            _tableStyle = tableStyle;
        }

        public void StyleTable(DocumentTable documentTable, Word.Table wordTable)
        {
            _tableStyle.StyleTable(documentTable, wordTable);

            var columns = documentTable.Columns;
            var columnsWithoutWidth = columns.Count(column => !column.WidthInPercent.HasValue);
            var restWidth = columnsWithoutWidth == 0 ? 0 : (100 - columns.Sum(column => column.WidthInPercent ?? 0)) / columnsWithoutWidth;
            for (var rowIndex = 1; rowIndex <= wordTable.Rows.Count; rowIndex++)
            {
                var cells = wordTable.Rows[rowIndex].Cells;
                for (var columnIndex = 1; columnIndex <= cells.Count && columnIndex <= columns.Count; columnIndex++)
                {
                    cells[columnIndex].Width = (float)(columns[columnIndex - 1].WidthInPercent ?? restWidth);
                }
            }
        }
    }
}
