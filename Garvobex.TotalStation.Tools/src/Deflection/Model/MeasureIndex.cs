/*
 * Defines a boom/feed/prism-type cell reference and a list of them with a linear lookup.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System.Collections.Generic;

    public class MeasureIndex
    {
        /// <summary>
        /// int.MinValue means not set.
        /// </summary>
        public int Boom = int.MinValue;

        public int Feed = int.MinValue;

        public PrismType PrismType;
    }

    public class MeasureIndexCollection : List<MeasureIndex>
    {
        public bool ContainsIndex(int boomIndex, int feedIndex, PrismType prismType)
        {
            foreach (var measureIndex in this)
            {
                if (measureIndex.Boom == boomIndex &&
                    measureIndex.Feed == feedIndex &&
                    measureIndex.PrismType == prismType)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
