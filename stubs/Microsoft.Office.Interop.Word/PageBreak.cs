// Stands in for Word's interop assembly (Word is a host program that can't run here).
namespace Microsoft.Office.Interop.Word
{
    internal class PageBreak
    {
    }
}
