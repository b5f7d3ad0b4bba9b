/*
 * Holds the boom and feed distance lists whose counts give the number of rows and cells in a
 * series' matrix. The feed-indexed entries of each list supply the x values for curve fitting.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class RigDistances
    {
        public RigDistances()
        {
            BoomDistances = new List<double>();
            FeedDistances = new List<double>();
        }

        public List<double> BoomDistances { get; set; }

        public List<double> FeedDistances { get; set; }

        public string BoomType { get; set; }

        public bool RhsEnabled { get; set; }

        /// <summary>
        /// Any prism type other than Boom gets the feed distances.
        /// </summary>
        public List<double> GetRigDistancesByPrismType(PrismType prismType)
        {
            if (prismType == PrismType.Boom)
            {
                return BoomDistances;
            }

            return FeedDistances;
        }

        /// <summary>
        /// The lists are rebuilt, so editing a copy's distances leaves the original unchanged.
        /// </summary>
        public RigDistances Copy()
        {
            return new RigDistances
            {
                BoomType = BoomType,
                RhsEnabled = RhsEnabled,
                BoomDistances = new List<double>(BoomDistances),
                FeedDistances = new List<double>(FeedDistances)
            };
        }
    }
}
