// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.AcMath.Bounds
{
    /// <summary>
    /// An axis-aligned bounding box.
    /// </summary>
    public class AcBounds
    {
        private readonly AcPoint _min;
        private readonly AcPoint _max;

        internal AcBounds(AcPoint min, AcPoint max)
        {
            _min = min;
            _max = max;
        }

        public AcPoint Size => _max - _min;

        public AcPoint CenterPoint => (_min + _max) / 2;
    }
}
