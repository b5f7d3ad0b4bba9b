/*
 * Runs a deflection measurement with a total station as a state machine over the shared
 * MeasureData. CreateNewMeasure starts a measurement, and CreateNewMeasureSeries sets the state to
 * CheckTotalStationInclination. Each OnMeasure call then does the step for the current state and
 * moves the state on: inclination check, boom reference prism, feed reference prism, then the
 * matrix positions until the last one is passed. Progress and errors go out through
 * FireMeasuringMessageChanged. FinishCurrentMeasureSeries or AbortCurrentMeasureSeries return the
 * state to WaitingForMeasureSeries. LoadAutoBackupMeasure swaps in a whole MeasureData instead.
 */
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Deflection.Logic.Settings;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;
using System;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class DeflectionStateHandler : StateHandlerBase
    {
        private MeasureData _measureData;

        public DeflectionStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger) : base(invokeHandler, totalStation, logger)
        {
            _invokeHandler = invokeHandler;
            _measureData = new MeasureData();
            _totalStation = totalStation;
        }

        public MeasureData MeasureData { get => _measureData; }

        /// <summary>
        /// Sends the next OnMeasure to a chosen matrix cell, or to the first unmeasured one, by
        /// forcing the state to MeasureMatrix.
        /// </summary>
        public void SetMeasurePoint(ClickablePoint clickablePoint)
        {
            _measureData.State = DeflectionState.MeasureMatrix;
            if(clickablePoint.RepresentsFirstUnmeasuredValue)
            {
                _measureData.SetCurrentIndexesToFirstUnmeasuredValue();
            }
            else
            {
                _measureData.CurrentBoomIndex = clickablePoint.BoomIndex;
                _measureData.CurrentFeedIndex = clickablePoint.FeedIndex;
            }
        }

        protected override void OnMeasure()
        {
            // WaitingForMeasureSeries, MeasureMatrixEndPosition and any other state not listed
            // reach the default branch and throw.
            switch (_measureData.State)
            {
                case DeflectionState.CheckTotalStationInclination:
CheckTotalStationInclination();
                    break;
                case DeflectionState.MeasureBoomPrism:
                    MeasureBoomPrism();
                    break;
                case DeflectionState.MeasureFeedPrism:
                    MeasureFeedPrism();
                    break;
                case DeflectionState.MeasureMatrix:
                    MeasureMatrix();
                    break;
                default:
                    throw new ApplicationException("Unknown state");
            }
        }

        public void CheckTotalStationInclination()
        {
            // When the station is not level, the state is left unchanged, so the next OnMeasure
            // repeats the check.
            if (_totalStation.IsInclinationOk(LogMode.TwoAxes))
            {
                _measureData.State = DeflectionState.MeasureBoomPrism;
                base.FireMeasuringMessageChanged(MeasuringMessageType.MeasureBoomPrism);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.MeasureComplete,
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void MeasureBoomPrism()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Measuring);
            _toolbox.AimAtPrismInTotalStationDirection(DeflectionSettings.Current.PrismSettingsBoom, 20d);

            // The boom reference prism is stored in matrix cell [0][0].
            var boomPrismReferencePositionData = MeasureData.CurrentSeries.Measures[0][0].BoomData;

            MeasurePrismPositionAndAngles(boomPrismReferencePositionData, DeflectionSettings.Current.PrismSettingsBoom);

            _measureData.State = DeflectionState.MeasureFeedPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.MeasureFeedPrism);
        }


        private void MeasureFeedPrism()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Measuring);
            _toolbox.AimAtPrismInTotalStationDirection(DeflectionSettings.Current.PrismSettingsFeed, 20d);
            var feedPrismReferencePositionData = MeasureData.CurrentSeries.Measures[0][0].FeedData;

            MeasurePrismPositionAndAngles(feedPrismReferencePositionData, DeflectionSettings.Current.PrismSettingsFeed);

            // If the feed and boom reference positions are less than 0.1 apart, the feed reading
            // is cleared. The state stays MeasureFeedPrism, so the next call measures the feed
            // prism again.
            if (AcCalculations3D.GetDistance(MeasureData.CurrentSeries.Measures[0][0].BoomData.Position,
                MeasureData.CurrentSeries.Measures[0][0].FeedData.Position) < 0.1)
            {
                MeasureData.CurrentSeries.Measures[0][0].FeedData.ClearData();
                FireMeasuringMessageChanged(MeasuringMessageType.MeasureComplete,
                    new UserFriendlyErrorMessage(Resources.CHANGE_TOTALSTATION_AIM_MESSAGE, true));
            }
            else
            {
                // Cell [0][0] was filled by the two reference measurements, so matrix measuring
                // continues from feed index 1.
                _measureData.CurrentFeedIndex++;
                _measureData.State = DeflectionState.MeasureMatrix;
                FireMeasuringMessageChanged(MeasuringMessageType.MeasureFeedPrism);
            }

        }

        private void MeasureMatrix()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Measuring);
            PrismDataHolder currentDataHolder = _measureData.CurrentDataHolder;

            var calculations = new PositionCalculations(_measureData);
            // Each prism is searched inside a window calculated from the current MeasureData
            // before being measured. The boom prism is done first, then the feed prism.
            SearchWindow boomSearchWindow = calculations.CalculateBoomPrismSearchWindow();
            _totalStation.SearchWindowForPrism(boomSearchWindow, 3);
            MeasurePrismPositionAndAngles(currentDataHolder.BoomData, DeflectionSettings.Current.PrismSettingsBoom);
            SearchWindow feedSearchWindow = calculations.CalculateFeedPrismSearchWindow();
            _totalStation.SearchWindowForPrism(feedSearchWindow, 3);
            MeasurePrismPositionAndAngles(currentDataHolder.FeedData, DeflectionSettings.Current.PrismSettingsFeed);
            // After advancing, the state becomes MeasureMatrixEndPosition once the indexes pass
            // the last cell. Otherwise it stays MeasureMatrix for the next call.
            _measureData.MoveToNextMatrixPosition();

            if (_measureData.IsPastLastIndexPosition)
            {
                _measureData.State = DeflectionState.MeasureMatrixEndPosition;
            }

            FireMeasuringMessageChanged(MeasuringMessageType.MeasureFeedPrism);
        }

        private void MeasurePrismPositionAndAngles(PrismData prismData, PrismSettings prismSettings)
        {
            prismData.Position = _totalStation.MeasurePoint(prismSettings);
	        // A height beyond ±100 is replaced by 0. For example, Z = 150 becomes 0, while Z = -99
	        // is kept.
	        if (Math.Abs(prismData.Position.Z) > 100)
	        {
		        prismData.Position.Z = 0;
	        }
            prismData.Angles = _totalStation.MeasureAngle();
            // IsMeasured is set only after both position and angles are stored; the report uses
            // this flag to decide which cells to fill.
            prismData.IsMeasured = true;
        }

        public void CreateNewMeasure(MeasureInfo measureInfo)
        {
            _measureData.State = DeflectionState.WaitingForMeasureSeries;
            _measureData.ResetAllData();
            _measureData.MeasureInfo = measureInfo;
        }

        /// <summary>
        /// Replaces the whole MeasureData, so its state and indexes come from the backup.
        /// </summary>
        public void LoadAutoBackupMeasure(MeasureData measureData)
        {
            _measureData = measureData;
        }

        public void CreateNewMeasureSeries(MeasureSeries measureSeries)
        {
            _measureData.State = DeflectionState.CheckTotalStationInclination;
            _measureData.CurrentBoomIndex = 0;
            _measureData.CurrentFeedIndex = 0;
            _measureData.CurrentSeries = measureSeries;
        }

        public void FakeFinishCurrentSeries()
        {
            // Replaces the current series with generated values that keep its boom index and RHS
            // usage, then jumps straight to the end-of-matrix state.
            _measureData.CurrentSeries = FakeValues.CreateFakeMeasureSeries(_measureData.CurrentSeries.BoomIndex, _measureData.CurrentSeries.RhsUsage);
            _measureData.State = DeflectionState.MeasureMatrixEndPosition;
        }

        public void AbortCurrentMeasureSeries()
        {
            _measureData.State = DeflectionState.WaitingForMeasureSeries;
            _measureData.CurrentSeries = null;
        }

        public void FinishCurrentMeasureSeries()
        {
            // Only series added here appear in FinishedSeriesList, which is the list the report
            // iterates.
            _measureData.FinishedSeriesList.Add(_measureData.CurrentSeries);
            _measureData.CurrentSeries = null;
            _measureData.State = DeflectionState.WaitingForMeasureSeries;
        }
    }
}
