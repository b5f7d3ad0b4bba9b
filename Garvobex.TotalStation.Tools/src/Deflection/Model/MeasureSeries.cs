/*
 * Holds one measured pass over the full boom-by-feed matrix for a given boom index and RHS usage.
 * The constructor builds an empty grid sized by the rig distances. Each row receives this series
 * so that curve fitting can read its distances. Completion is judged from a single last cell,
 * which relies on cells being measured in row order.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;
    using Properties;

    [Serializable]
    public class MeasureSeries
    {
        /// <summary>
        /// When true, completion is checked at the second-to-last feed position of the last row.
        /// </summary>
        private bool SkipLastFeedMeasure;
        private readonly RigDistances _rigDistances;

        public MeasureSeries(RigDistances rigDistances)
        {
            RhsUsage = RhsUsage.None;
            _rigDistances = rigDistances;
            CreateMeasuresTable();
        }

        public int BoomIndex { get; set; }

        public RhsUsage RhsUsage { get; set; }

        public BoomMeasures Measures { get; set; }

        public RigDistances RigDistances
        {
            get { return _rigDistances; }
        }

        /// <summary>
        /// Checks only the feed prism of the final cell, or of the one before it when
        /// SkipLastFeedMeasure is set.
        /// </summary>
        public bool AllValuesIsMeasured
        {
            get
            {
                var boomPositionCount = Measures.Count;
                var boomPositionLastIndex = boomPositionCount - 1;
                var feedPositionCount = Measures[boomPositionLastIndex].Count;
                var feedPositionLastIndex = feedPositionCount - 1;

                if (SkipLastFeedMeasure)
                {
                    feedPositionLastIndex--;
                }

                return Measures[boomPositionLastIndex][feedPositionLastIndex].FeedData.IsMeasured;
            }
        }

        /// <summary>
        /// Boom distances give the row count and feed distances give the cells per row; for
        /// example, 3 and 5 give 3 rows of 5 empty holders.
        /// </summary>
        private void CreateMeasuresTable()
        {
            Measures = new BoomMeasures(this);
            var boomPositionCount = _rigDistances.BoomDistances.Count;
            var feedPositionCount = _rigDistances.FeedDistances.Count;
            for (var boomIndex = 0; boomIndex < boomPositionCount; boomIndex++)
            {
                var feedDataHolders = new FeedMeasures(this);
                for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
                {
                    feedDataHolders.Add(new PrismDataHolder());
                }

                Measures.Add(feedDataHolders);
            }
        }

        public static string GetRhsUsageTranslation(RhsUsage rhsUsage)
        {
            switch (rhsUsage)
            {
                case RhsUsage.None:
                    return Resources.NONE;
                case RhsUsage.Empty:
                    return Resources.EMPTY;
                case RhsUsage.Full:
                    return Resources.FULL;
                // Any RHS usage other than None, Empty or Full throws.
                default:
                    throw new ApplicationException("Unknown RHS Type");
            }
        }
    }
}
