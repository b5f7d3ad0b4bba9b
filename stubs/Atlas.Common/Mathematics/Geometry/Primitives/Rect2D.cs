// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.Mathematics.Geometry.Primitives
{
    /// <summary>
    /// An axis-aligned rectangle given by its smallest and largest coordinates.
    /// </summary>
    public class Rect2D
    {
        internal Rect2D(double minX, double minY, double maxX, double maxY)
        {
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        internal double MinX { get; }

        internal double MinY { get; }

        internal double MaxX { get; }

        internal double MaxY { get; }
    }
}
