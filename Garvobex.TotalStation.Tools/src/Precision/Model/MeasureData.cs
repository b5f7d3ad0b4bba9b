/*
 * Holds the state of a precision measuring session: the header info, the series being measured,
 * the finished series, the last measurement, the selected hole and the current PrecisionState.
 * Holes are resolved through MeasureInfo's drill plan, so MeasureInfo must be set before a hole is
 * selected. Listeners learn of changes through the Changed event, which is raised only when
 * FireChanged is called.
 */
using System;

namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class MeasureData
    {
        private PrecisionState _measureState;

        public MeasureInfo MeasureInfo { get; set; }

        public HoleMeasure LastHoleMeasure { get; set; } = null;
        public int? SelectedHoleNumber { get; set; } = null;
        public MeasureSeries CurrentMeasureSeries { get; set; } = null;

        public PrecisionState State { get => _measureState; set => _measureState = value; }

        private readonly MeasureSeriesCollection _finishedSeriesList = new MeasureSeriesCollection();
        public MeasureSeriesCollection FinishedSeriesList => _finishedSeriesList;
        public bool IsInMeasuringState
        {
            get
            {
                // True only for these five states; every other PrecisionState counts as not
                // measuring.
                return State == PrecisionState.CheckBubble ||
                    State == PrecisionState.NavigateRearLaser ||
                    State == PrecisionState.NavigateFrontLaser ||
                    State == PrecisionState.NavigateDepth ||
                    State == PrecisionState.DeviationMeasure;
            }
        }

        public void FireChanged()
        {
            // Listeners receive this instance as sender and empty event args.
            if (Changed != null)
                Changed.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// State is not reset and Changed is not raised here.
        /// </summary>
        public void ResetAllData()
        {
            MeasureInfo = null;

            CurrentMeasureSeries = null;
            _finishedSeriesList.Clear();

            LastHoleMeasure = null;
            SelectedHoleNumber = null;
        }

        /// <summary>
        /// Check if setup for MeasureSeries exist
        /// RhsUsage and BoomIndex define a setup
        /// </summary>
        public bool CheckIfMeasureSeriesSetupExists(MeasureSeries measureSeries)
        {
            // Only finished series are compared, so a match with CurrentMeasureSeries is not
            // detected.
            foreach (var otherMeasureSeries in FinishedSeriesList)
            {
                if (measureSeries.BoomIndex == otherMeasureSeries.BoomIndex
                    && measureSeries.RhsUsage == otherMeasureSeries.RhsUsage)
                {
                    return true;
                }
            }
            return false;
        }

        public DrillPlanHole GetSelectedHole()
        {
            if (SelectedHoleNumber.HasValue == false)
            {
                return null;
            }
            // Returns null when the selected number is not in the plan.
            return MeasureInfo.DrillPlan.Holes.GetHoleByHoleNumber(SelectedHoleNumber.Value);
        }

        public double GetDepthDeviationInCentimeter(double measuredDepth)
        {
            // For example, a measured depth of 12.345 against a reference depth of 12.3 gives 4.5.
            return Math.Round((measuredDepth - MeasureInfo.ReferenceDepth) * 100, 1);
        }

        public void DeleteHoleMeasureInCurrentSeries(HoleMeasure selectedHoleMeasure)
        {
            // LastHoleMeasure is cleared first so it does not keep pointing at the deleted
            // measurement; this requires CurrentMeasureSeries to be set.
            if (LastHoleMeasure == selectedHoleMeasure)
            {
                LastHoleMeasure = null;
            }
            CurrentMeasureSeries.HoleMeasures.RemoveMeasureAndFixHoleRepeat(selectedHoleMeasure);
            FireChanged();
        }

        public event EventHandler Changed;
    }
}
