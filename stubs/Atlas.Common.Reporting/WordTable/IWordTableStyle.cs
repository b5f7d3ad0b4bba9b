// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable
{
    /// <summary>
    /// Gives a written Word table its look; called once for each table, after its rows are filled in.
    /// </summary>
    public interface IWordTableStyle
    {
        void StyleTable(DocumentTable documentTable, Word.Table wordTable);
    }
}
