// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System.Drawing;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A picture in the text. It starts at the image's own size; Width and Height are in points.
    /// </summary>
    public class InlineShape
    {
        internal InlineShape(Image image)
        {
            Width = image.Width * 72f / image.HorizontalResolution;
            Height = image.Height * 72f / image.VerticalResolution;
        }

        public float Width { get; set; }

        public float Height { get; set; }
    }
}
