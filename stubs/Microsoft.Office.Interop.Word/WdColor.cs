// Stands in for Word's interop assembly (Word is a host program that can't run here).
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A colour as Word takes it: 0x00BBGGRR, the layout ColorTranslator.ToOle gives. Colours are only ever cast
    /// from such values, so no named colours are declared.
    /// </summary>
    public enum WdColor
    {
    }
}
