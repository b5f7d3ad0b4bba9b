// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.Styling
{
    public class WordCellMerger
    {
        /// <summary>
        /// Merges all cells of the row into its first cell and returns that cell.
        /// </summary>
        public Word.Cell MergeRow(Word.Row row)
        {
            var firstCell = row.Cells[1];
            if (row.Cells.Count > 1)
            {
                firstCell.Merge(row.Cells[row.Cells.Count]);
            }
            return firstCell;
        }
    }
}
