// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.Mathematics.Geometry.Primitives
{
    /// <summary>
    /// A 2D point with value equality.
    /// </summary>
    public struct Point2D : IEquatable<Point2D>
    {
        internal Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        internal double X { get; }

        internal double Y { get; }

        public bool Equals(Point2D other)
        {
            return X.Equals(other.X) && Y.Equals(other.Y);
        }

        public override bool Equals(object obj)
        {
            return obj is Point2D && Equals((Point2D)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return X.GetHashCode() * 397 ^ Y.GetHashCode();
            }
        }
    }
}
