// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Collections.Generic;

namespace Atlas.Common.AcMath.Calculators
{
    /// <summary>
    /// Turns a line into a polyline whose points lie at most resolution apart. The lines built here
    /// are all straight, so the points lie on the segment from StartPoint to EndPoint.
    /// </summary>
    public class ArcSplitter
    {
        public ArcSplitResult Split(AcLine arc, double resolution)
        {
            var segments = Math.Max(1, (int)Math.Ceiling(arc.DeltaLine.Length / resolution));
            var points = new List<AcPoint>(segments + 1);
            for (var i = 0; i <= segments; i++)
            {
                points.Add(arc.StartPoint + arc.DeltaLine * ((double)i / segments));
            }

            return new ArcSplitResult(points);
        }
    }
}
