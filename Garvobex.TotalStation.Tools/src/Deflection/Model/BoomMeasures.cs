/*
 * Holds one series' measurement matrix as a list of rows indexed [boom][feed], where each row is a
 * FeedMeasures of prism holders. Deflection at a cell is always measured against the Z of cell
 * [0][0]. The outlier check fits a deep copy of the matrix, then flags raw cells whose deflection
 * differs from the fitted value by more than a per-row tolerance. The largest-deflection query
 * reports whole millimetres taken from measured cells only.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class BoomMeasures : List<FeedMeasures>
    {
        /// <summary>
        /// Only passed on to copies; nothing else in this class reads it.
        /// </summary>
        private readonly MeasureSeries _measureSeries;

        public BoomMeasures(MeasureSeries measureSeries)
        {
            _measureSeries = measureSeries;
        }

        /// <summary>
        /// Deep copy: each row and each holder is copied, so fitting the result leaves this matrix
        /// untouched.
        /// </summary>
        public BoomMeasures Copy()
        {
            var boomMeasures = new BoomMeasures(_measureSeries);
            foreach (var feedMeasures in this)
            {
                boomMeasures.Add(feedMeasures.Copy());
            }

            return boomMeasures;
        }

        public void CurveFitMeasures()
        {
            foreach (var boomMeasure in this)
            {
                boomMeasure.CurveFitMeasures();
            }
        }

        /// <summary>
        /// Entries for the boom prism are added before entries for the feed prism, so one cell can
        /// appear twice, once for each prism type.
        /// </summary>
        public MeasureIndexCollection CalculateMeasureIndexesOutOfTolerance()
        {
            var measuresFitted = Copy();
            measuresFitted.CurveFitMeasures();

            var massureIndexesOutOfTolerance = new MeasureIndexCollection();

            CollectIndexesOutOfCurveToleranceByPrismType(massureIndexesOutOfTolerance, measuresFitted, PrismType.Boom);
            CollectIndexesOutOfCurveToleranceByPrismType(massureIndexesOutOfTolerance, measuresFitted, PrismType.Feed);

            return massureIndexesOutOfTolerance;
        }

        private void CollectIndexesOutOfCurveToleranceByPrismType(MeasureIndexCollection listIndexOutOfTolerance, BoomMeasures measuresFitted, PrismType prismType)
        {
            // The tolerance is 5% of the row's fitted end-to-end deflection, with a floor of
            // 0.002. A total of 0.1 gives 0.005, while a total of 0.02 gives 0.001, which is
            // raised to 0.002.
            var minValueTolerance = 0.002;
            for (var boomIndex = 0; boomIndex < Count; boomIndex++)
            {
                // Rows from the first one whose last feed prism is unmeasured onward are not
                // checked.
                if (this[boomIndex].AllValuesIsMeasured == false)
                {
                    break;
                }

                // The last feed index comes from row 0's length and is used for every row.
                var totalDeflection = Math.Abs(measuresFitted.GetDeflectionAtIndex(boomIndex, 0, prismType) - measuresFitted.GetDeflectionAtIndex(boomIndex, measuresFitted[0].Count - 1, prismType));
                var relativeTolerance = totalDeflection * 0.05;

                if (relativeTolerance < minValueTolerance)
                {
                    relativeTolerance = minValueTolerance;
                }

                var feedPositionCount = this[boomIndex].Count;
                for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
                {
                    // Compares this matrix's raw deflection with the fitted copy's deflection at
                    // the same cell.
                    if (Math.Abs(GetDeflectionAtIndex(boomIndex, feedIndex, prismType) - measuresFitted.GetDeflectionAtIndex(boomIndex, feedIndex, prismType)) > relativeTolerance)
                    {
                        var measureIndex = new MeasureIndex();
                        measureIndex.Boom = boomIndex;
                        measureIndex.Feed = feedIndex;
                        measureIndex.PrismType = prismType;

                        listIndexOutOfTolerance.Add(measureIndex);
                    }
                }
            }
        }

        public int GetDeflectionAtIndexMillimeter(int boomIndex, int feedIndex, PrismType prismType)
        {
            // The deflection is multiplied by 1000 and rounded, so 0.0123 becomes 12.
            return Convert.ToInt32(Math.Round(GetDeflectionAtIndex(boomIndex, feedIndex, prismType) * 1000));
        }

        public double GetDeflectionAtIndex(int boomIndex, int feedIndex, PrismType prismType)
        {
            // A cell lying lower than cell [0][0] gives a positive deflection.
            return this[0][0].GetDataByPrismType(prismType).Position.Z - this[boomIndex][feedIndex].GetDataByPrismType(prismType).Position.Z;
        }

        public int GetLargestDeflectionMillimeter(PrismType prismType)
        {
            // The result starts at 0, so a negative deflection is never returned. Each row is
            // scanned using row 0's feed count.
            var largestDeflection = 0;
            var boomPositionCount = Count;
            for (var boomIndex = 0; boomIndex < boomPositionCount; boomIndex++)
            {
                var feedPositionCount = this[0].Count;
                for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
                {
                    if (this[boomIndex][feedIndex].GetDataByPrismType(prismType).IsMeasured)
                    {
                        var currentDeflection = GetDeflectionAtIndexMillimeter(boomIndex, feedIndex, prismType);
                        if (currentDeflection > largestDeflection)
                        {
                            largestDeflection = currentDeflection;
                        }
                    }
                }
            }

            return largestDeflection;
        }
    }
}
