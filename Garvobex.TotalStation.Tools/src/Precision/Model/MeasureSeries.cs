/*
 * Describes one measuring series for a boom and an RhsUsage setting, holding its hole measurements
 * and a repeat count for the same boom. The collection counts series per boom index, and the
 * static helper turns an RhsUsage into resource text.
 */
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class MeasureSeries
    {
        private RhsUsage _rhsUsage;
        private int _boomIndex;
        /// <summary>
        /// The boom index is zero-based but is shown one-based, so index 0 with repeat 2 gives
        /// "1:2".
        /// </summary>
        public string BoomNumberString => (_boomIndex + 1).ToString() + ":" + BoomIndexRepeat.ToString();

        public HoleMeasureCollection HoleMeasures = new HoleMeasureCollection();

        public RhsUsage RhsUsage { get => _rhsUsage; set => _rhsUsage = value; }
        public int BoomIndex { get => _boomIndex; set => _boomIndex = value; }
        public int BoomIndexRepeat = 1;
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
                default:
                    // Any RhsUsage other than None, Empty or Full throws instead of returning
                    // text.
                    throw new ApplicationException("Unknown RHS Type");
            }
        }
    }

    public class MeasureSeriesCollection : List<MeasureSeries>
    {
        /// <summary>
        /// Counts the series in this collection that use the given boom index; for example, two
        /// series with boom index 0 give 2.
        /// </summary>
        public int GetBoomIndexRepeatByBoomIndex(int boomIndex)
        {
            int measureSeriesWithIndexCount = 0;
            foreach (var measureSeries in this)
            {
                if (measureSeries.BoomIndex == boomIndex)
                {
                    ++measureSeriesWithIndexCount;
                }
            }
            return measureSeriesWithIndexCount;
        }
    }
}
