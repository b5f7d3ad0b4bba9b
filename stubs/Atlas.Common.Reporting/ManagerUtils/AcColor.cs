// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Drawing;

namespace Atlas.Common.ManagerUtils
{
    /// <summary>
    /// An RGB colour.
    /// </summary>
    public class AcColor
    {
        private readonly byte _red;
        private readonly byte _green;
        private readonly byte _blue;

        public AcColor(byte red, byte green, byte blue)
        {
            _red = red;
            _green = green;
            _blue = blue;
        }

        public Color ToDrawingColor()
        {
            return Color.FromArgb(_red, _green, _blue);
        }
    }
}
