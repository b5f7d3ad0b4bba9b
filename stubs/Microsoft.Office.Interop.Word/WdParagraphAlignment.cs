// Stands in for Word's interop assembly (Word is a host program that can't run here).
namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1,
        wdAlignParagraphRight = 2
    }
}
