// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.AcMath
{
    /// <summary>
    /// A straight line segment from StartPoint to EndPoint.
    /// </summary>
    public class AcLine
    {
        public AcLine(AcPoint start, AcPoint end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public AcPoint StartPoint { get; }

        public AcPoint EndPoint { get; }

        public AcPoint DeltaLine => EndPoint - StartPoint;

        /// <summary>
        /// Every line built here is straight.
        /// </summary>
        public bool IsArc => false;

        /// <summary>
        /// The segment from point to point + delta; as a ray it points along delta.
        /// </summary>
        public static AcLine FromPointAndDeltaLine(AcPoint point, AcPoint delta)
        {
            return new AcLine(point, point + delta);
        }
    }
}
