// Stands in for the maker's shared library Atlas.Common.
using System.Collections.Generic;
using System.Linq;

namespace Atlas.Common.AcMath.Bounds
{
    public static class BoundsExtensions
    {
        /// <summary>
        /// The smallest axis-aligned box holding every point; throws on an empty sequence.
        /// </summary>
        public static AcBounds GetBounds(this IEnumerable<AcPoint> points)
        {
            var list = points.ToList();
            return new AcBounds(
                new AcPoint(list.Min(p => p.X), list.Min(p => p.Y), list.Min(p => p.Z)),
                new AcPoint(list.Max(p => p.X), list.Max(p => p.Y), list.Max(p => p.Z)));
        }
    }
}
