// Stands in for the maker's shared library Atlas.Common.
using Atlas.Common.AcMath;

namespace Atlas.Common.Mathematics.Geometry.Primitives
{
    /// <summary>
    /// Conversions between the AcMath types and the 2D primitives; Z is dropped.
    /// </summary>
    public static class AcPrimitiveConversions
    {
        public static AcPoint ToAcPoint(Point2D p)
        {
            return new AcPoint(p.X, p.Y);
        }

        public static Point2D ToPoint2D(this AcPoint p)
        {
            return new Point2D(p.X, p.Y);
        }

        public static Line2D ToLine2D(this AcLine line)
        {
            return new Line2D(line.StartPoint.ToPoint2D(), line.EndPoint.ToPoint2D());
        }

        public static Rect2D ToRectangle(this AcRectangle r)
        {
            return new Rect2D(r.Left, r.Top, r.Right, r.Bottom);
        }
    }
}
