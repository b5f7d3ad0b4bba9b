/*
 * Applies a base Word table style with two fixed grey colours from GarvobexColors, converting them
 * to Word's colour type; the DocumentTable argument is not used.
 */
using System.Drawing;
using Atlas.Common.ManagerUtils;
using Atlas.Common.Reporting;
using OfficeInterop=Atlas.Common.Reporting.OfficeInterop;
using Atlas.Common.Reporting.WordTable;
using Word=Microsoft.Office.Interop.Word;

namespace Garvobex.TotalStation.Tools.Common
{
    public class DefaultGarvobexWordTableStyle : IWordTableStyle
    {
        private readonly OfficeInterop.IWordDocumentGenerator _wordGenerator;

        public DefaultGarvobexWordTableStyle(OfficeInterop.IWordDocumentGenerator wordGenerator)
        {
            _wordGenerator = wordGenerator;
        }

        public void StyleTable(DocumentTable documentTable, Word.Table table)
        {
            _wordGenerator.ApplyTableStyle(table, ToWdColor(GarvobexColors.Primary.Grey), ToWdColor(GarvobexColors.Secondary.WarmGrey4), true);
        }

        private static Word.WdColor ToWdColor(AcColor color)
        {
            return ToWdColor(color.ToDrawingColor());
        }

        /// <summary>
        /// ColorTranslator.ToOle yields a 0x00BBGGRR value, which the cast reinterprets as WdColor;
        /// for example, pure red (255, 0, 0) becomes 0x0000FF, which is 255.
        /// </summary>
        private static Word.WdColor ToWdColor(Color color)
        {
            return (Word.WdColor) ColorTranslator.ToOle(color);
        }
    }
}
