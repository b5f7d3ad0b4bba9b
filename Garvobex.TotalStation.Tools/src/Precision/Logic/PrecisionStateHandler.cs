/*
 * Drives a precision measurement as a sequence of total station steps, with the current step held
 * in MeasureData.State. Each OnMeasure call runs the step for that state, which aims, measures,
 * stores results in MeasureData and sets the next state. A new measure starts at CheckBubble, then
 * measures the rear and front laser prisms, repeats that pair while their vertical angle exceeds
 * 0.3 degrees, and records a reference depth from the boom prism. NavigationWasSuccessful is then
 * raised. After CreateNewMeasureSeries opens a series, each OnMeasure call records one hole
 * deviation until the series is finished or aborted.
 */
namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    using Garvobex.TotalStation.Lib.Common;
    using Garvobex.TotalStation.Lib.GeoCom;
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
    using Garvobex.TotalStation.Tools.Precision.Logic.Settings;
    using Garvobex.TotalStation.Tools.Precision.Model;
    using Atlas.Common.AcMath;
    using Atlas.Common.ManagerUtils;
    using Garvobex.TotalStation.Tools.Properties;

    public class PrecisionStateHandler : StateHandlerBase
    {
        /// <summary>
        /// Range passed to every AimAtPrismInTotalStationDirection call in this class.
        /// </summary>
        private const int ScanRangeInDegrees = 20;

        private readonly MeasureData _measureData;

        public PrecisionStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger)
            : base(invokeHandler, totalStation, logger)
        {
            _measureData = new MeasureData();
        }
        
        /// <summary>
        /// Set to true only when the depth step completes, and cleared again by CreateNewMeasure.
        /// </summary>
        public bool IsNavigated { get; private set; }

        public MeasureData MeasureData 
        { 
            get
            {
                return _measureData;
            }
        }

        protected override void OnMeasure()
        {
            // WaitingForMeasureSeries has no case, so a call in that state falls to the default
            // and throws. CreateNewMeasureSeries must set DeviationMeasure first.
            switch (_measureData.State)
            {
                case PrecisionState.CheckBubble:
                    CheckBubble();
                    break;
                case PrecisionState.NavigateRearLaser:
                    NavigateRearLaser();
                    break;
                case PrecisionState.NavigateFrontLaser:
                    NavigateFrontLaser();
                    break;
                case PrecisionState.NavigateDepth:
                    NavigateDepth();
                    break;
                case PrecisionState.DeviationMeasure:
                    DeviationMeasure();
                    break;
                default:
                    throw new ApplicationException("Unknown state");
            }
        }

        private void CheckBubble()
        {
            // The state advances only when the inclination check passes; otherwise it stays at
            // CheckBubble and the next call checks again.
            if (_totalStation.IsInclinationOk(LogMode.QUIET))
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Measuring);
                _measureData.State = PrecisionState.NavigateRearLaser;
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Error,
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void NavigateRearLaser()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Selecting);
            _toolbox.AimAtPrismInTotalStationDirection(
                ApplicationSettings.Current.PrismSettingsNavigateLaser, ScanRangeInDegrees);
            // Kept for NavigateFrontLaser, which pairs it with the wall laser point.
            _measureData.MeasureInfo.NavigateRigLaser = _totalStation.MeasurePoint(
                ApplicationSettings.Current.PrismSettingsNavigateLaser);
            _measureData.State = PrecisionState.NavigateFrontLaser;
            FireMeasuringMessageChanged(MeasuringMessageType.SelectionCompleted);
        }        
        
        private void NavigateFrontLaser()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Selecting);

            // The front laser search sets the round prism type before aiming, whatever the
            // configured navigate-laser settings hold.
            _totalStation.SetPrismType(BAP_PRISMTYPE.BAP_PRISM_ROUND);

            _toolbox.AimAtPrismInTotalStationDirection(
                ApplicationSettings.Current.PrismSettingsNavigateLaser, ScanRangeInDegrees);
            _measureData.MeasureInfo.NavigateWallLaser = _totalStation.MeasurePoint(
                ApplicationSettings.Current.PrismSettingsNavigateLaser);

            AcPoint rigLaser = _measureData.MeasureInfo.NavigateRigLaser;
            AcPoint wallLaser = _measureData.MeasureInfo.NavigateWallLaser;

            // Both points are passed by reference and the orientation adjustment may rewrite them,
            // so the adjusted copies are stored back before the angle is taken.
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rigLaser, ref wallLaser);

            _measureData.MeasureInfo.NavigateRigLaser = rigLaser;
            _measureData.MeasureInfo.NavigateWallLaser = wallLaser;

            double verticalAngle =
                AcCalculations3D.GetVerticalAngleBetweenPoints(
                _measureData.MeasureInfo.NavigateRigLaser,
                _measureData.MeasureInfo.NavigateWallLaser);
            // The angle in degrees is the tolerance check. For example, 0.25 passes to
            // NavigateDepth, while -0.4 has an absolute value of 0.4 > 0.3, so it shows the
            // message and sends the state back to NavigateRearLaser to measure both lasers again.
            verticalAngle = AcCalculations2D.ConvertToDegrees(verticalAngle);

            FireMeasuringMessageChanged(MeasuringMessageType.SelectionCompleted);

            //Please do not change display of '0.3' (limit), because its shown in degrees
            if (Math.Abs(verticalAngle) > 0.3)
            {
                // The message box is shown through the invoke handler. Angle and limit are
                // formatted with two decimals in invariant culture, so a decimal point appears
                // whatever the locale.
                _invokeHandler.Invoke(() => MessageBox.Show(
                    string.Format(Resources.MSG_VERTICAL_ANGLE_TO_LARGE, "(" + verticalAngle.ToString("0.00", CultureInfo.InvariantCulture) + '\u00B0' + ")") + "\r\n" +
                    Resources.CURRENT_ANGLE + ": " + verticalAngle.ToString("0.00",
                    CultureInfo.InvariantCulture) + '\u00B0' + "\r\n" +
                    Resources.ERROR_LIMIT + ": " + 0.3.ToString("0.00",
                    CultureInfo.InvariantCulture) + '\u00B0'));
                _measureData.State = PrecisionState.NavigateRearLaser;
            }
            else
            {
                _measureData.State = PrecisionState.NavigateDepth;
            }
        }

        private void NavigateDepth()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Selecting);
            
            _toolbox.AimAtPrismInTotalStationDirection(
                ApplicationSettings.Current.PrismSettingsBoom, ScanRangeInDegrees);
            AcPoint depthPoint = _totalStation.MeasurePoint(
                ApplicationSettings.Current.PrismSettingsBoom);
            // Only the X component of the boom prism point is kept as the reference depth.
            _measureData.MeasureInfo.ReferenceDepth = depthPoint.X;
            
            FireMeasuringMessageChanged(MeasuringMessageType.SelectionCompleted);
            
            // IsNavigated and the waiting state are set before the event is invoked, so its
            // handlers see navigation as finished.
            IsNavigated = true;
            _measureData.State = PrecisionState.WaitingForMeasureSeries;
            _invokeHandler.Invoke(() => 
                {
                    // The null check runs inside the invoked delegate, so it sees the subscribers
                    // present when the delegate runs.
                    if (NavigationWasSuccessful != null)
                    {
                        NavigationWasSuccessful();
                    }
                });
        }

        public event Action NavigationWasSuccessful;

        /// <summary>
        /// The state is not changed here, so each later OnMeasure call adds another hole measure to
        /// the current series.
        /// </summary>
        private void DeviationMeasure()
        {
            FireMeasuringMessageChanged(MeasuringMessageType.Selecting);
            MeasureDeviation();
            FireMeasuringMessageChanged(MeasuringMessageType.SelectionCompleted);
        }

        private void MeasureDeviation()
        {
            // Needs a current series and a selected hole. The search window, the total station
            // offset and the optional upside-down angles all come from this calculation on the
            // current MeasureData.
            CalculateSearchWindowResult result = PrecisionCalculations.CalculateSearchWindow(_measureData);

            HoleMeasure holeMeasure = new HoleMeasure();
            holeMeasure.HoleNumber = _measureData.SelectedHoleNumber.Value;
            _totalStation.SearchWindowForPrism(result.SearchWindow, 2);
            holeMeasure.PositionInTotalStationSystem = _totalStation.MeasurePoint(ApplicationSettings.Current.PrismSettingsBoom);

            // When the result asks for upside-down measuring, the instrument is positioned to the
            // expected-prism angles after the point has been measured.
            if (result.MeasureUpsideDown)
            {
                _totalStation.MakePositioning(
                    result.AnglesPointingToExpectedPrismPosition.HorizontalAngle, result.AnglesPointingToExpectedPrismPosition.VerticalAngle);
            }

            // The station offset is removed and the axes are remapped into the hole plane. For
            // example, a difference of (5, 0.2, -0.1) gives X = -0.2 and Y = -0.1, and the
            // selected hole's position is subtracted from that to give the deviation.
            AcPoint diffTotalToPrism = holeMeasure.PositionInTotalStationSystem - result.TotalStationOffset;
            AcPoint caputToPrismNoOrientation = new AcPoint { X = -diffTotalToPrism.Y, Y = diffTotalToPrism.Z };

            holeMeasure.Deviation = caputToPrismNoOrientation - _measureData.GetSelectedHole().Position;

            // The repeat number is the value returned for this hole number in the current series
            // plus one, so a return of 2 is stored as repeat 3.
            holeMeasure.HoleNumberRepeat = _measureData.CurrentMeasureSeries.HoleMeasures.GetHoleRepeatByHoleNumber(holeMeasure.HoleNumber);
            holeMeasure.HoleNumberRepeat++;

            _measureData.CurrentMeasureSeries.HoleMeasures.Add(holeMeasure);
            _measureData.LastHoleMeasure = holeMeasure;
        }

        /// <summary>
        /// Switches to DeviationMeasure and numbers the given series by its boom index. The repeat
        /// is the count from finished series plus one, so aborted series do not count. The argument
        /// itself is modified and becomes the current series.
        /// </summary>
        public void CreateNewMeasureSeries(MeasureSeries measureSeries)
        {
            _measureData.State = PrecisionState.DeviationMeasure;
            measureSeries.BoomIndexRepeat =
                _measureData.FinishedSeriesList.GetBoomIndexRepeatByBoomIndex(measureSeries.BoomIndex);
            measureSeries.BoomIndexRepeat++;
            _measureData.CurrentMeasureSeries = measureSeries;
            _measureData.LastHoleMeasure = null;
            _measureData.FireChanged();
        }

        /// <summary>
        /// Starts a whole new measure at CheckBubble. MeasureInfo is assigned after ResetAllData,
        /// so the reset cannot discard the new info.
        /// </summary>
        public void CreateNewMeasure(MeasureInfo measureInfo)
        {
            this.IsNavigated = false;
            _measureData.State = PrecisionState.CheckBubble;
            _measureData.ResetAllData();
            _measureData.MeasureInfo = measureInfo;
            _measureData.FireChanged();
        }

        public void FinishCurrentMeasureSeries()
        {
            // Only series added here enter FinishedSeriesList, which feeds the boom index repeat
            // in CreateNewMeasureSeries.
            _measureData.FinishedSeriesList.Add(_measureData.CurrentMeasureSeries);
            GoToWaitingForMeasureSeriesState();
        }

        public void AbortCurrentMeasureSeries()
        {
            GoToWaitingForMeasureSeriesState();
        }

        /// <summary>
        /// Clears the series, the last hole measure and the selected hole, so a new series and hole
        /// are needed before deviations are measured again. FireChanged is raised after all fields
        /// change.
        /// </summary>
        private void GoToWaitingForMeasureSeriesState()
        {
            _measureData.CurrentMeasureSeries = null;
            _measureData.State = PrecisionState.WaitingForMeasureSeries;
            _measureData.LastHoleMeasure = null;
            _measureData.SelectedHoleNumber = null;
            _measureData.FireChanged();
        }
    }
}
