/*
 * Holds the state of a measuring session: the workflow state, the session info, the series now
 * being measured, the finished series, and a boom/feed cursor. The cursor moves row by row through
 * MoveToNextMatrixPosition or jumps with SetCurrentIndexesToFirstUnmeasuredValue.
 * IsPastLastIndexPosition tells when the cursor has run off the end. CurrentDataHolder reads the
 * cell under the cursor, so CurrentSeries must be set first.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class MeasureData
    {
        public MeasureData()
        {
            // The list must exist before ResetAllData calls Clear on it.
            FinishedSeriesList = new List<MeasureSeries>();

            State = DeflectionState.WaitingForMeasureInfo;

            ResetAllData();
        }

        public DeflectionState State { get; set; }

        public int CurrentBoomIndex { get; set; }

        public int CurrentFeedIndex { get; set; }

        public MeasureInfo MeasureInfo { get; set; }

        public MeasureSeries CurrentSeries { get; set; }

        public List<MeasureSeries> FinishedSeriesList { get; private set; }

        public bool IsPastLastIndexPosition
        {
            get
            {
                // This becomes true after MoveToNextMatrixPosition moves past the last feed of the
                // last boom row. It needs MeasureInfo to be set.
                return CurrentBoomIndex >= MeasureInfo.RigDistances.BoomDistances.Count;
            }
        }

        public PrismDataHolder CurrentDataHolder
        {
            // Throws if CurrentSeries is null or the cursor is past the end.
            get { return CurrentSeries.Measures[CurrentBoomIndex][CurrentFeedIndex]; }
        }

        public bool IsInMeasuringState
        {
            get
            {
                return 
                    State == DeflectionState.MeasureFeedPrism ||
                    State == DeflectionState.MeasureBoomPrism ||
                    State == DeflectionState.MeasureMatrix;
            }
        }

        /// <summary>
        /// Leaves State and MeasureInfo unchanged.
        /// </summary>
        public void ResetAllData()
        {
            CurrentSeries = null;
            FinishedSeriesList.Clear();
            CurrentBoomIndex = 0;
            CurrentFeedIndex = 0;
        }

        /// <summary>
        /// Scans row by row, checking only feed prisms and using row 0's feed count. For example,
        /// if row 0 is complete and row 1 has feeds 0 to 2 measured, the cursor goes to (1,3).
        /// Throws when nothing is left unmeasured.
        /// </summary>
        public void SetCurrentIndexesToFirstUnmeasuredValue()
        {
            var boomPositionCount = CurrentSeries.Measures.Count;
            for (var boomIndex = 0; boomIndex < boomPositionCount; boomIndex++)
            {
                var feedPositionCount = CurrentSeries.Measures[0].Count;
                for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
                {
                    if (CurrentSeries.Measures[boomIndex][feedIndex].FeedData.IsMeasured == false)
                    {
                        CurrentBoomIndex = boomIndex;
                        CurrentFeedIndex = feedIndex;

                        return;
                    }
                }
            }

            throw new ApplicationException("No unmeasured values found.");
        }

        /// <summary>
        /// With 4 feed distances, the cursor moves from (2,3) to (3,0).
        /// </summary>
        public void MoveToNextMatrixPosition()
        {
            CurrentFeedIndex++;

            var maxFeedPosition = MeasureInfo.RigDistances.FeedDistances.Count;
            if (CurrentFeedIndex >= maxFeedPosition)
            {
                CurrentFeedIndex = 0;

                CurrentBoomIndex++;
            }
        }

        /// <summary>
        /// A duplicate means the same boom index and RHS usage as a finished series; CurrentSeries
        /// is not compared.
        /// </summary>
        public bool CheckIfMeasureSeriesSetupExists(MeasureSeries measureSeries)
        {
            foreach (var previousMeasureSeries in FinishedSeriesList)
            {
                if (measureSeries.BoomIndex == previousMeasureSeries.BoomIndex && measureSeries.RhsUsage == previousMeasureSeries.RhsUsage)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
