// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.AcMath
{
    public static class AcCalculations3D
    {
        public static double GetDistance(AcPoint a, AcPoint b)
        {
            return a.DistanceTo(b);
        }

        /// <summary>
        /// The elevation of the vector from 'from' to 'to' above the XY plane, in radians.
        /// </summary>
        public static double GetVerticalAngleBetweenPoints(AcPoint from, AcPoint to)
        {
            return (to - from).GetVerticalAngle();
        }

        /// <summary>
        /// Where the line StartPoint + t·DeltaLine meets the plane through planeOrigo with the given
        /// normal. A line parallel to the plane has no such point and gives non-finite coordinates.
        /// </summary>
        public static AcPoint GetIntersectionPointBetweenRayAndPlane(AcLine line, AcPoint planeOrigo, AcPoint planeNormalVector)
        {
            var t = Dot(planeNormalVector, planeOrigo - line.StartPoint) / Dot(planeNormalVector, line.DeltaLine);
            return line.StartPoint + line.DeltaLine * t;
        }

        private static double Dot(AcPoint a, AcPoint b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }
    }
}
