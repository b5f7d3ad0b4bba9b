// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Drawing;

namespace Atlas.Common.AcMath
{
    /// <summary>
    /// An axis-aligned rectangle. The corners may be given in any order; Left/Top hold the smaller
    /// and Right/Bottom the larger coordinates (GUI pixels, Y down).
    /// </summary>
    public class AcRectangle
    {
        public AcRectangle(double x1, double y1, double x2, double y2)
        {
            Left = Math.Min(x1, x2);
            Right = Math.Max(x1, x2);
            Top = Math.Min(y1, y2);
            Bottom = Math.Max(y1, y2);
        }

        public AcRectangle(AcPoint corner1, AcPoint corner2)
            : this(corner1.X, corner1.Y, corner2.X, corner2.Y)
        {
        }

        public AcRectangle(AcPoint topLeft, double width, double height)
            : this(topLeft.X, topLeft.Y, topLeft.X + width, topLeft.Y + height)
        {
        }

        internal double Left { get; }

        internal double Top { get; }

        internal double Right { get; }

        internal double Bottom { get; }

        public static implicit operator RectangleF(AcRectangle r)
        {
            return new RectangleF((float)r.Left, (float)r.Top, (float)(r.Right - r.Left), (float)(r.Bottom - r.Top));
        }
    }
}
