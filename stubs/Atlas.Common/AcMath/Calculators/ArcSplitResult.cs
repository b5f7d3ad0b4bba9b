// Stands in for the maker's shared library Atlas.Common.
using System.Collections.Generic;

namespace Atlas.Common.AcMath.Calculators
{
    public class ArcSplitResult
    {
        internal ArcSplitResult(List<AcPoint> points)
        {
            Points = points;
        }

        public List<AcPoint> Points { get; }
    }
}
