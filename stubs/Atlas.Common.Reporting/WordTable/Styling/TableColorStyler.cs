// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Drawing;
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.WordTable.Styling
{
    public class TableColorStyler
    {
        public void ColorRow(Word.Row row, Color color)
        {
            row.Shading.BackgroundPatternColor = (Word.WdColor)ColorTranslator.ToOle(color);
        }
    }
}
