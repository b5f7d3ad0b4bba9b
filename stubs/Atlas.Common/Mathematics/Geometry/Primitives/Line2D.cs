// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.Mathematics.Geometry.Primitives
{
    /// <summary>
    /// A 2D line segment from Point1 to Point2.
    /// </summary>
    public class Line2D
    {
        internal Line2D(Point2D point1, Point2D point2)
        {
            Point1 = point1;
            Point2 = point2;
        }

        public Point2D Point1 { get; }

        public Point2D Point2 { get; }

        /// <summary>
        /// Cuts the segment at the rectangle's border (Liang–Barsky). Gives Just the part inside the
        /// rectangle when the segment crosses the border, and Nothing when it needs no cut (it lies
        /// fully inside, border included) or when no part of it is inside. An end point inside the
        /// rectangle comes back unchanged.
        /// </summary>
        public Maybe<Line2D> Clip(Rect2D rect)
        {
            var dx = Point2.X - Point1.X;
            var dy = Point2.Y - Point1.Y;
            var tEnter = 0.0;
            var tLeave = 1.0;

            if (!ClipEdge(-dx, Point1.X - rect.MinX, ref tEnter, ref tLeave) ||
                !ClipEdge(dx, rect.MaxX - Point1.X, ref tEnter, ref tLeave) ||
                !ClipEdge(-dy, Point1.Y - rect.MinY, ref tEnter, ref tLeave) ||
                !ClipEdge(dy, rect.MaxY - Point1.Y, ref tEnter, ref tLeave))
            {
                return Maybe<Line2D>.Nothing;
            }

            if (tEnter == 0.0 && tLeave == 1.0)
            {
                return Maybe<Line2D>.Nothing;
            }

            var start = tEnter == 0.0 ? Point1 : new Point2D(Point1.X + tEnter * dx, Point1.Y + tEnter * dy);
            var end = tLeave == 1.0 ? Point2 : new Point2D(Point1.X + tLeave * dx, Point1.Y + tLeave * dy);
            return Maybe<Line2D>.Just(new Line2D(start, end));
        }

        /// <summary>
        /// One Liang–Barsky edge test: p is the direction term, q the distance to the edge. Returns
        /// false when the segment lies wholly outside this edge.
        /// </summary>
        private static bool ClipEdge(double p, double q, ref double tEnter, ref double tLeave)
        {
            if (p == 0.0)
            {
                return q >= 0.0;
            }

            var t = q / p;
            if (p < 0.0)
            {
                if (t > tLeave)
                {
                    return false;
                }

                if (t > tEnter)
                {
                    tEnter = t;
                }
            }
            else
            {
                if (t < tEnter)
                {
                    return false;
                }

                if (t < tLeave)
                {
                    tLeave = t;
                }
            }

            return true;
        }
    }
}
