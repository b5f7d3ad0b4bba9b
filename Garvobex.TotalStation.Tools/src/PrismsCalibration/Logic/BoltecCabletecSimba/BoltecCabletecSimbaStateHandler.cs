/*
 * Drives a step-by-step prism calibration for a rig with a total station, one OnMeasure call per
 * user step, and records results in the measure data held by the base class. The current state in
 * that data picks the step to run, and each step measures, adjusts and sets the next state. A
 * failed bubble check or a too-large center discrepancy leaves the state unchanged, so the next
 * call retries the same step. Flags on the measurement model pick the path: two prisms, three
 * prisms in one sequence, or three prisms in two sequences. In two sequences, the first stores a
 * side prism and the top/center prism in the model, and the second reloads them and joins both
 * halves. CreateStateInfos builds the matching list of screens, images and button texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Properties;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using ILogger = Garvobex.TotalStation.Lib.GeoCom.ILogger;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public class BoltecCabletecSimbaStateHandler : CalibrationStateHandlerBase<BoltecCabletecSimbaMeasureData>
    {
        /// <summary>
        /// Supplies the instrument settings for each aimed target and the storage settings used
        /// when the model is saved.
        /// </summary>
        private readonly BoltecCabletecSimbaSettings _settings;
        /// <summary>
        /// Same model object as the one handed to the base constructor, kept here with its concrete
        /// type so the mode flags and stored prisms can be read.
        /// </summary>
        private readonly BoltecCabletecSimbaMeasurementModel _measurementModel;
        /// <summary>
        /// Copies the mode flags' effect into the measure data before any step runs.
        /// </summary>
        public BoltecCabletecSimbaStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, BoltecCabletecSimbaSettings settings, BoltecCabletecSimbaMeasurementModel measurementModel)
            : base(invokeHandler, totalStation, logger, measurementModel)
        {
            _settings = settings;
            _measurementModel = measurementModel;
            _logger.LogSeparator();
            // Applies only to the second of two sequences (three prisms, not new, not one
            // sequence). The side prism stored by the first sequence is loaded into the side
            // measured then, so the other side is left for this run and LogResult can report both.
            if (_measurementModel.UtilizeThreePrisms && !_measurementModel.NewMeasurement && !_measurementModel.MeasureAllThreePrismsInOneSequence)
            {
                if (_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig)
                    _measureData.LeftPrism = _measurementModel.LeftRightPrism;
                else
                    _measureData.RightPrism = _measurementModel.LeftRightPrism;
            }
        }

        #region Properties

        /// <summary>
        /// The UI can read this to know the last step has been reached. MeasureFinished itself is
        /// still handled by OnMeasure to log and export or store.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == BoltecCabletecSimbaState.MeasureFinished;

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// Runs the step for the current state. Each step method sets the next state itself, so the
        /// order of screens comes from those methods, not from this switch.
        /// </summary>
        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                // Leveling the rig is confirmed by the user only, so this step just moves on
                // without touching the instrument.
                case BoltecCabletecSimbaState.CheckRigLevel:
                    _measureData.State = BoltecCabletecSimbaState.CheckBubble;
                    break;

                case BoltecCabletecSimbaState.CheckBubble:
                    CheckBubble();
                    break;

                case BoltecCabletecSimbaState.RearDirectionTape:
                    RearDirectionTape();
                    break;

                case BoltecCabletecSimbaState.LeftDirectionTape:
                    LeftDirectionTape();
                    break;

                case BoltecCabletecSimbaState.FrontDirectionTape:
                    FrontDirectionTape();
                    break;

                case BoltecCabletecSimbaState.RightDirectionTape:
                    RightDirectionTape();
                    break;

                // The ZeroPrism state runs the method named CenterPrism, and the CenterPrism state
                // runs TopCenterPrism. Keep this mapping in mind when renaming either.
                case BoltecCabletecSimbaState.ZeroPrism:
                    CenterPrism();
                    break;

                case BoltecCabletecSimbaState.LeftPrism:
                    LeftPrism();
                    break;

                case BoltecCabletecSimbaState.CenterPrism:
                    TopCenterPrism();
                    break;

                case BoltecCabletecSimbaState.RightPrism:
                    RightPrism();
                    break;

                case BoltecCabletecSimbaState.MeasureFinished:
                    LogResult();
                    // True only at the end of the first of two sequences. Its results are stored
                    // for the second run and no parameter file is written. All other paths export.
                    if (_measurementModel.UtilizeThreePrisms && !_measurementModel.MeasureAllThreePrismsInOneSequence && _measurementModel.NewMeasurement)
                    {
                        SaveMeasurementModel();
                        // The message box is raised through the invoke handler rather than shown
                        // directly from this method.
                        _invokeHandler.Invoke(() => 
                            MessageBox.Show(Resources.MEASUREMENT_STORED, Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
                    }
                    else
                    {
                        ExportToFile();
                    }

                    break;

                default:
                    // Any state value without a case here ends the measurement with an exception.
                    throw new ApplicationException("Unknown state.");
            }
        }

        /// <summary>
        /// Writes the first sequence's results into the model, persists it, then remembers its
        /// path. The two model properties must be set before Store, or stale prisms would be saved.
        /// </summary>
        private void SaveMeasurementModel()
        {
            // Only the side measured in the first sequence is kept. The other side is measured in
            // the second sequence.
            _measurementModel.LeftRightPrism = _measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig ? _measureData.LeftPrism : _measureData.RightPrism;
            _measurementModel.TopCenterPrism = _measureData.CenterPrism;
            new BoltecCabletecSimbaMeasurementModelRepository(_settings).Store(_measurementModel.StoragePath, _measurementModel);
            // Records the storage path in the application settings and saves them, so the path of
            // this stored model is remembered as the most recently used one.
            ApplicationSettings.Current.BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath = _measurementModel.StoragePath;
            new ApplicationSettingsPersistence().SaveFile(ApplicationSettings.Current);
        }

        /// <summary>
        /// Writes a summary to the log. The tape labels and values follow the direction mode, and
        /// the prism lines follow which of the four measuring paths was taken.
        /// </summary>
        private void LogResult()
        {
            _logger.LogSeparator();
            _logger.FormatLogLine("Direction measurement was made {0} the rig", _measurementModel.MeasureInPerpendicularDirection ? "across" : "along");
            _logger.FormatLogLine("Center prism offset: {0}", _measurementModel.CenterPrismOffset);

            // In perpendicular mode the left/right tapes were measured, otherwise rear/front. The
            // same flag picks both the label and the value.
            _logger.FormatLogLine("{0}: {1}", _measurementModel.MeasureInPerpendicularDirection ? "Left direction tape" : "Rear direction tape", _measurementModel.MeasureInPerpendicularDirection ? _measureData.LeftDirection : _measureData.RearDirection);
            _logger.FormatLogLine("{0}: {1}", _measurementModel.MeasureInPerpendicularDirection ? "Right direction tape" : "Front direction tape", _measurementModel.MeasureInPerpendicularDirection ? _measureData.RightDirection : _measureData.FrontDirection);
            _logger.FormatLogLine("Rig center: {0}", _measureData.RigCenter);

            if (_measurementModel.NewMeasurement)
            {
                if (_measurementModel.UtilizeThreePrisms)
                {
                    if (_measurementModel.MeasureAllThreePrismsInOneSequence)
                    {
                        _logger.LogLine("Three prisms have been measured in one sequence");
                        _logger.FormatLogLine("Left prism: {0}", _measureData.LeftPrism);
                        _logger.FormatLogLine("Top/center prism: {0}", _measureData.CenterPrism);
                        _logger.FormatLogLine("Right prism: {0}", _measureData.RightPrism);
                    }
                    else
                    {
                        _logger.LogLine("The first two out of three prisms have been measured");
                        if (_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig)
                        {
                            _logger.FormatLogLine("Left prism: {0}", _measureData.LeftPrism);
                            _logger.FormatLogLine("Top/center prism: {0}", _measureData.CenterPrism);
                        }
                        else
                        {
                            _logger.FormatLogLine("Right prism: {0}", _measureData.RightPrism);
                            _logger.FormatLogLine("Top/center prism: {0}", _measureData.CenterPrism);
                        }
                    }
                }
                else
                {
                    _logger.LogLine("Two prisms have been measured in one sequence");
                    _logger.FormatLogLine("Left prism: {0}", _measureData.LeftPrism);
                    _logger.FormatLogLine("Right prism: {0}", _measureData.RightPrism);
                }
            }
            else
            {
                // Second of two sequences. The side marked "from earlier measurement" is the one
                // loaded in the constructor from the stored model.
                if (_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig)
                {
                    _logger.LogLine("Three prisms have been measured in two sequences");
                    _logger.FormatLogLine("Left prism: {0} (from earlier measurement)", _measureData.LeftPrism);
                    _logger.FormatLogLine("Top/center prism: {0}", _measureData.CenterPrism);
                    _logger.FormatLogLine("Right prism: {0}", _measureData.RightPrism);
                }
                else
                {
                    _logger.LogLine("Three prisms have been measured in two sequences");
                    _logger.FormatLogLine("Left prism: {0}", _measureData.LeftPrism);
                    _logger.FormatLogLine("Top/center prism: {0}", _measureData.CenterPrism);
                    _logger.FormatLogLine("Right prism: {0} (from earlier measurement)", _measureData.RightPrism);
                }

                // These values were computed in TopCenterPrism. That step only passed when the
                // discrepancy was within the acceptable limit.
                _logger.FormatLogLine("Total measuring discrepancy between measurements amounts to {0} mm.",
                    _measureData.MeasureDiscrepancyMillimeter);

                _logger.LogLine("The two measurements have been adjusted according to this discrepancy.");
            }
        }

        /// <summary>
        /// Checks the instrument inclination. On success it fixes the direction mode for this run
        /// and moves to the first tape. On failure it reports an error and leaves the state
        /// unchanged, so the next call checks again.
        /// </summary>
        private void CheckBubble()
        {
            if (_totalStation.IsInclinationOk(LogMode.On))
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Ok);
                // The model's flag is copied into the measure data at this point, so the tape path
                // chosen here stays tied to the data being measured.
                _measureData.DirectionMeasurementIsPerpendicular = _measurementModel.MeasureInPerpendicularDirection;
                _measureData.State = _measureData.DirectionMeasurementIsPerpendicular
                    ? BoltecCabletecSimbaState.LeftDirectionTape
                    : BoltecCabletecSimbaState.RearDirectionTape;
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Error, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        /// <summary>
        /// First tape of the along-rig path. Its point is used as the orientation point once the
        /// front tape is measured.
        /// </summary>
        private void RearDirectionTape()
        {
            _measureData.RearDirection = _totalStation.MeasurePoint(_settings.PrismSettingsRearDirection);
            _measureData.State = BoltecCabletecSimbaState.FrontDirectionTape;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        private void LeftDirectionTape()
        {
            _measureData.LeftDirection = _totalStation.MeasurePoint(_settings.PrismSettingsLeftDirection);
            _measureData.State = BoltecCabletecSimbaState.RightDirectionTape;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        /// <summary>
        /// Measures the second tape, then corrects the instrument orientation from the rear/front
        /// pair. Both points are passed by ref because the toolbox may rewrite both, and the
        /// adjusted values replace the raw ones.
        /// </summary>
        private void FrontDirectionTape()
        {
            _measureData.FrontDirection = _totalStation.MeasurePoint(_settings.PrismSettingsFrontDirection);
            var orientationPoint = _measureData.RearDirection;
            var otherPoint = _measureData.FrontDirection;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref orientationPoint, ref otherPoint);
            _measureData.RearDirection = orientationPoint;
            _measureData.FrontDirection = otherPoint;
            _measureData.State = BoltecCabletecSimbaState.ZeroPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        /// <summary>
        /// 90 degrees in radians: 90 / 180 × π = π/2 ≈ 1.5708. Passed to the orientation adjustment
        /// only for the left/right tape pair.
        /// </summary>
        private const double ADDITIONAL_ORIENTATION_ROTATION = 90d / 180 * Math.PI;
        /// <summary>
        /// Same as FrontDirectionTape for the across-rig path. The extra π/2 rotation is passed
        /// along because the left/right tapes lie across the rig rather than along it.
        /// </summary>
        private void RightDirectionTape()
        {
            _measureData.RightDirection = _totalStation.MeasurePoint(_settings.PrismSettingsRightDirection);
            var orientationPoint = _measureData.LeftDirection;
            var otherPoint = _measureData.RightDirection;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref orientationPoint, ref otherPoint, ADDITIONAL_ORIENTATION_ROTATION);
            _measureData.LeftDirection = orientationPoint;
            _measureData.RightDirection = otherPoint;
            _measureData.State = BoltecCabletecSimbaState.ZeroPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        /// <summary>
        /// Measures the rig zero prism and subtracts the model's center prism offset to get the rig
        /// center. Every later prism is made relative to this point, so this step must run before
        /// them.
        /// </summary>
        private void CenterPrism()
        {
            _measureData.RigCenter = _totalStation.MeasurePoint(_settings.PrismSettingsRigCenterPrism);
            _measureData.RigCenter -= _measurementModel.CenterPrismOffset;

            // Next state by mode. Two prisms or one sequence start with Left. The first of two
            // sequences starts on the chosen side. The second of two starts on the opposite side,
            // because the chosen side was already loaded from the stored model.
            if (_measurementModel.UtilizeThreePrisms)
                if (_measurementModel.MeasureAllThreePrismsInOneSequence)
                    _measureData.State = BoltecCabletecSimbaState.LeftPrism;
                else if (_measurementModel.NewMeasurement)
                    _measureData.State = _measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig
                        ? BoltecCabletecSimbaState.LeftPrism
                        : BoltecCabletecSimbaState.RightPrism;
                else
                    _measureData.State = _measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig
                        ? BoltecCabletecSimbaState.RightPrism
                        : BoltecCabletecSimbaState.LeftPrism;
            else
                _measureData.State = BoltecCabletecSimbaState.LeftPrism;

            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        /// <summary>
        /// Stores the left prism relative to the rig center. The same prism settings are used for
        /// left, right and top/center prisms.
        /// </summary>
        private void LeftPrism()
        {
            _measureData.LeftPrism = _totalStation.MeasurePoint(_settings.PrismSettingsLeftRightPrism);
            _measureData.LeftPrism -= _measureData.RigCenter;
            // With three prisms: one sequence goes on to the right prism. Two sequences go to the
            // top/center prism, because only one side is measured per run. With two prisms it
            // always goes to the right prism.
            if (_measurementModel.UtilizeThreePrisms)
                _measureData.State = _measurementModel.MeasureAllThreePrismsInOneSequence
                    ? BoltecCabletecSimbaState.RightPrism
                    : BoltecCabletecSimbaState.CenterPrism;
            else
                _measureData.State = BoltecCabletecSimbaState.RightPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        /// <summary>
        /// With three prisms the top/center prism follows in every mode. With two prisms the
        /// measurement ends here.
        /// </summary>
        private void RightPrism()
        {
            _measureData.RightPrism = _totalStation.MeasurePoint(_settings.PrismSettingsLeftRightPrism);
            _measureData.RightPrism -= _measureData.RigCenter;
            _measureData.State = _measurementModel.UtilizeThreePrisms
                ? BoltecCabletecSimbaState.CenterPrism
                : BoltecCabletecSimbaState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        /// <summary>
        /// Measures the top/center prism relative to the rig center. In a second sequence it also
        /// compares this prism with the stored one and moves both runs' prisms to a common frame.
        /// </summary>
        private void TopCenterPrism()
        {
            _measureData.CenterPrism = _totalStation.MeasurePoint(_settings.PrismSettingsLeftRightPrism);
            _measureData.CenterPrism -= _measureData.RigCenter;
            _measureData.HasCenterPrismMeasurements = true;
            if (!_measurementModel.NewMeasurement)
            {
                // Distance between stored and new center, times 1000 to give millimetres, rounded
                // to 2 decimals with halves away from zero. Example: 0.004567 → 4.567 → 4.57.
                _measureData.MeasureDiscrepancyMillimeter = Math.Round(_measurementModel.TopCenterPrism.DistanceTo(_measureData.CenterPrism) * 1000, 2, MidpointRounding.AwayFromZero);
                _measureData.MeasureDiscrepancyCartesian = _measurementModel.TopCenterPrism - _measureData.CenterPrism;
                // The check is strict: a discrepancy equal to the limit passes. When it fails, the
                // method returns before setting the state, so the user stays on this step and
                // measures again.
                if (_measureData.MeasureDiscrepancyMillimeter > _measurementModel.AcceptableCenterPrismDifference)
                {
                    _logger.LogSeparator();
                    _logger.FormatLogLine(string.Format(Resources.DIFFERENCE_BETWEEN_CENTER_MEASUREMENTS_TOO_BIG, _measurementModel.TopCenterPrism.ToString(true), _measureData.CenterPrism.ToString(true), _measureData.MeasureDiscrepancyMillimeter.ToStringInvariant(), _measurementModel.AcceptableCenterPrismDifference.ToStringInvariant()));
                    FireMeasuringMessageChanged(MeasuringMessageType.Error, new UserFriendlyErrorMessage(string.Format(Resources.DIFFERENCE_BETWEEN_CENTER_MEASUREMENTS_TOO_BIG, _measurementModel.TopCenterPrism.ToString(true), _measureData.CenterPrism.ToString(true), _measureData.MeasureDiscrepancyMillimeter.ToStringInvariant(), _measurementModel.AcceptableCenterPrismDifference.ToStringInvariant()), false));
                    return;
                }

                // Half the difference between the new and stored center. Example: stored (0, 0, 1)
                // and new (0.002, 0, 1) give (0.001, 0, 0).
                var differenceHalfVector = _measureData.CenterPrism - _measurementModel.TopCenterPrism;
                differenceHalfVector = new AcPoint(differenceHalfVector.X / 2, differenceHalfVector.Y / 2, differenceHalfVector.Z / 2);
                // Each sequence's prisms are moved by the same half vector as its own center.
                // Earlier-run prisms get +half, so stored center + half is the midpoint. This
                // run's prisms get −half, so new center − half is the same midpoint.
                if (_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig)
                {
                    _measureData.LeftPrism += differenceHalfVector;
                    _measureData.RightPrism -= differenceHalfVector;
                } 
                else
                {
                    _measureData.LeftPrism -= differenceHalfVector;
                    _measureData.RightPrism += differenceHalfVector;
                }

                _measureData.CenterPrism -= differenceHalfVector;
            }

            // Reached on a first or only sequence, or after the discrepancy check passed and the
            // prisms were adjusted.
            _measureData.State = BoltecCabletecSimbaState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.Information);
        }

        #endregion Protected Methods

        #region Overrides of MeasureStateHandlerBase

        /// <summary>
        /// Builds the screen list in display order. Which states appear, and their images, texts
        /// and markers, depend on the same model flags that steer OnMeasure, so the two must change
        /// together.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.CheckRigLevel,
                StateName = Resources.CHECK_RIG_LEVEL,
                LongInfo = Resources.CHECK_RIG_LEVEL_DESCRIPTION,
                ButtonText = Resources.RIG_IS_LEVELED,
                Image = Resources.level_indicator
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.CheckBubble,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage
            });

            // when three prisms are measured in two sequences, the second sequence is performed on the opposite side
            var isLeftSideOfRigMeasurement =
                !_measurementModel.UtilizeThreePrisms
                || (_measurementModel.NewMeasurement
                    ? _measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig || _measurementModel.MeasureAllThreePrismsInOneSequence
                    : !_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig);

            // The rear/front objects also stand for the left/right tapes in perpendicular mode.
            // Side selection: two prisms always use left-side images. New measurements use left
            // images when starting on the left or measuring in one sequence. Second sequences use
            // the side opposite the starting one.
            var rear = new StateInfo {ShowSelection = true};
            var front = new StateInfo {ShowSelection = true};
            if (_measurementModel.MeasureInPerpendicularDirection)
            {
                rear.State = (int)BoltecCabletecSimbaState.LeftDirectionTape;
                rear.StateName = Resources.LEFT_DIRECTION;
                rear.LongInfo = Resources.AIM_AT_LEFT_DIRECTION_TAPE;
                rear.ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(148, 102) : new Point(301, 102);
                rear.Image = isLeftSideOfRigMeasurement ? Resources.SimbaM4_LeftSide : Resources.SimbaM4_RightSide;

                front.State = (int)BoltecCabletecSimbaState.RightDirectionTape;
                front.StateName = Resources.RIGHT_DIRECTION;
                front.LongInfo = Resources.AIM_AT_RIGHT_DIRECTION_TAPE;
                front.ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(161, 103) : new Point(312, 104);
                front.Image = isLeftSideOfRigMeasurement ? Resources.SimbaM4_LeftSide : Resources.SimbaM4_RightSide;
            }
            else
            {                
                rear.State = (int)BoltecCabletecSimbaState.RearDirectionTape;
                rear.StateName = Resources.REAR_DIRECTION;
                rear.LongInfo = Resources.AIM_AT_REAR_DIRECTION_TAPE;
                rear.ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(201, 107) : new Point(270, 109);
                rear.Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide;

                front.State = (int)BoltecCabletecSimbaState.FrontDirectionTape;
                front.StateName = Resources.FRONT_DIRECTION;
                front.LongInfo = Resources.AIM_AT_FRONT_DIRECTION_TAPE;
                front.ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(189, 93) : new Point(280, 94);
                front.Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide;
            }

            StateInfos.Add(rear);
            StateInfos.Add(front);

            //center prism
            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.ZeroPrism,
                StateName = Resources.ZERO_PRISM,
                LongInfo = Resources.AIM_AT_RIG_ZERO_PRISM,
                ShowSelection = true,
                Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide,
                ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(170, 135) : new Point(298, 141)
            });

            //left prism
            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.LeftPrism,
                StateName = Resources.LEFT_PRISM,
                LongInfo = Resources.AIM_AT_LEFT_RIG_PRISM,
                ShowSelection = true,
                Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide,
                ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(203, 125) : new Point(204, 113)
            });

            //center prism
            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.CenterPrism,
                StateName = Resources.CENTER_PRISM,
                LongInfo = Resources.AIM_AT_CENTER_RIG_PRISM,
                ShowSelection = true,
                Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide,
                ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(245, 118) : new Point(223, 118)
            });

            //right prism
            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.RightPrism,
                StateName = Resources.RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_RIGHT_RIG_PRISM,
                ShowSelection = true,
                Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide,
                ImageSelectionCoordinate = isLeftSideOfRigMeasurement ? new Point(267, 118) : new Point(262, 122)
            });

            // These two states are listed only for the second of two sequences, where the stored
            // center and the discrepancy are known.
            if (!_measurementModel.NewMeasurement && _measurementModel.UtilizeThreePrisms && !_measurementModel.MeasureAllThreePrismsInOneSequence)
            {
                StateInfos.Add(new StateInfo
                {
                    State = (int)BoltecCabletecSimbaState.CenterPrismFirstMeasure,
                    StateName =  Resources.CENTER_PRISM_FIRST_MEASUREMENT,
                    LongInfo = ""
                });

                StateInfos.Add(new StateInfo
                {
                    State = (int)BoltecCabletecSimbaState.MeasurementDifference,
                    StateName = Resources.DIFFERENCE_BETWEEN_CENTER_MEASUREMENTS,
                    LongInfo = ""
                });
            }

            // False only for the first of two sequences. In that case the last step stores the
            // measurements, and in all other cases it creates a parameter file, matching the
            // branch in OnMeasure.
            var finishedStateCalculates = !_measurementModel.UtilizeThreePrisms || !_measurementModel.NewMeasurement || _measurementModel.MeasureAllThreePrismsInOneSequence;
            StateInfos.Add(new StateInfo
            {
                State = (int)BoltecCabletecSimbaState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = finishedStateCalculates ? Resources.CREATE_PARAMETER_FILE : Resources.STORE_MEASUREMENTS,
                ButtonText = finishedStateCalculates ? Resources.CREATE_PARAMETER_FILE + "..." : Resources.STORE_MEASUREMENTS,
                Image = isLeftSideOfRigMeasurement ? Resources.Simba_Generic_LeftSide : Resources.Simba_Generic_RightSide
            });
        }

        #endregion Overrides of MeasureStateHandlerBase
    }
}
