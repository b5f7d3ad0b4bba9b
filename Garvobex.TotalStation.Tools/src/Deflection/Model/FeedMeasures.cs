/*
 * Holds one boom row of prism holders, one per feed position. Curve fitting builds points, for
 * each prism type, from the series' rig distances (x) and the measured Z (y). It then writes the
 * fitted Y values back into every cell and marks each one measured.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;
    using System.Collections.Generic;
    using Atlas.Common.AcMath;

    [Serializable]
    public class FeedMeasures : List<PrismDataHolder>
    {
        private readonly MeasureSeries _measureSeries;

        public FeedMeasures(MeasureSeries measureSeries)
        {
            _measureSeries = measureSeries;
        }

        public FeedMeasures Copy()
        {
            var feedMeasures = new FeedMeasures(_measureSeries);
            foreach (var prismDataHolder in this)
            {
                feedMeasures.Add(prismDataHolder.Copy());
            }

            return feedMeasures;
        }

        /// <summary>
        /// Only the feed prism of the last cell is checked. An empty row throws, because the index
        /// becomes -1.
        /// </summary>
        public bool AllValuesIsMeasured
        {
            get
            {
                var feedPositionCount = Count;
                var feedPositionLastIndex = feedPositionCount - 1;

                return this[feedPositionLastIndex].FeedData.IsMeasured;
            }
        }

        public void CurveFitMeasures()
        {
            CurveFitMeasuresByPrismType(PrismType.Boom);
            CurveFitMeasuresByPrismType(PrismType.Feed);
        }

        private void CurveFitMeasuresByPrismType(PrismType prismType)
        {
            var pointList = new List<AcPoint>();
            var feedPositionCount = Count;
            for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
            {
                // The x value is taken at the same feed index from the distance list for this
                // prism type, so that list needs at least Count entries.
                pointList.Add(new AcPoint(_measureSeries.RigDistances.GetRigDistancesByPrismType(prismType)[feedIndex], this[feedIndex].GetDataByPrismType(prismType).Position.Z, 0));
            }

            var listIndexOutOfTolerance = new List<int>();
            var fittedPoints = AcCalculations2D.CurveFittingPoints(pointList, 2, listIndexOutOfTolerance);
            for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
            {
                // Every cell is overwritten and flagged measured, even if it was never read. That
                // is why callers fit copies.
                this[feedIndex].GetDataByPrismType(prismType).Position.Z = fittedPoints[feedIndex].Y;
                this[feedIndex].GetDataByPrismType(prismType).IsMeasured = true;
            }
        }
    }
}
