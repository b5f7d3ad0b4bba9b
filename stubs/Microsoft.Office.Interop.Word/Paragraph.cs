// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A paragraph of the document's text, in the font it was written with.
    /// </summary>
    internal class Paragraph
    {
        public Paragraph(string text, Font font)
        {
            Text = text;
            Font = font;
        }

        public string Text { get; }

        public Font Font { get; }

        public List<float> TabStops { get; } = new List<float>();
    }
}
