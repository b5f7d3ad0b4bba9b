/*
 * Drives a Boltec rig calibration as a state machine over a BoltecMeasureData record. Each
 * OnMeasure call runs the step for the current state, stores the measured point and then moves the
 * state forward. The order is a bubble check, the rear and front direction tapes, the rig centre
 * prism, and then the left and right prisms. Later steps read values stored by earlier ones: the
 * direction pair is adjusted together, and the side prisms are made relative to the rig centre.
 * CreateStateInfos supplies the text and image for each state, in the same order.
 */
using System;
using System.Drawing;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;
using Atlas.Common.ManagerUtils;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecStateHandler : CalibrationStateHandlerBase<BoltecMeasureData>
    {
        /// <summary>
        /// Used only to ask the UI for the extra centre prism offset.
        /// </summary>
        private readonly IBoltecFormsInteraction _formsInteraction;

        private readonly BoltecSettings _settings;

        /// <summary>
        /// Settings are kept by reference, so the prism settings are read at each step rather than
        /// captured here.
        /// </summary>
        public BoltecStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger,
            BoltecSettings settings, IBoltecFormsInteraction formsInteraction) :
            base(invokeHandler, totalStation, logger, null)
        {
            _formsInteraction = formsInteraction;
            _settings = settings;
        }

        /// <summary>
        ///     This property says if this Handler instance is in a state where its measurement
        ///     has been completed.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == BoltecState.MeasureFinished;

        /// <summary>
        /// Runs exactly one step per call. A failed bubble check leaves the state unchanged, so the
        /// next call repeats that check.
        /// </summary>
        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                case BoltecState.CheckBubble:
                    CheckBubble();
                    break;

                case BoltecState.RearDirectionTape:
                    RearDirectionTape();
                    break;

                case BoltecState.FrontDirectionTape:
                    FrontDirectionTape();
                    break;

                case BoltecState.CenterPrism:
                    CenterPrism();
                    break;

                case BoltecState.LeftPrism:
                    LeftPrism();
                    break;

                // The results are logged right after the last prism, once the state has already
                // moved to MeasureFinished.
                case BoltecState.RightPrism:
                    RightPrism();
                    LogResult();
                    break;

                // The state is not changed here, so each further call in this state exports again.
                case BoltecState.MeasureFinished:
                    ExportToFile();
                    break;

                // Guards against state values that are not part of the sequence above.
                default:
                    throw new ApplicationException("Unknown state.");
            }
        }

        /// <summary>
        /// Writes the five stored points as they are after all adjustments: direction points after
        /// orientation, and side prisms relative to the centre.
        /// </summary>
        private void LogResult()
        {
            _logger.LogSeparator();
            _logger.LogLine("RearDirection: " + _measureData.RearDirection);
            _logger.LogLine("FrontDirection: " + _measureData.FrontDirection);
            _logger.LogLine("RigCenter: " + _measureData.RigCenter);
            _logger.LogLine("LeftPrism: " + _measureData.LeftPrism);
            _logger.LogLine("RightPrism: " + _measureData.RightPrism);
        }

        /// <summary>
        /// Only this step can fail without measuring, and the user gets the not-upright message.
        /// </summary>
        private void CheckBubble()
        {
            if (_totalStation.IsInclinationOk())
            {
                _measureData.State = BoltecState.RearDirectionTape;
                FireMeasuringMessageChanged(MeasuringMessageType.OperationSuccessful);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.OperationFailed,
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        /// <summary>
        /// The rear point must be stored before the front step, which reads it back.
        /// </summary>
        private void RearDirectionTape()
        {
            _measureData.RearDirection = _totalStation.MeasurePoint(_settings.PrismSettingsRearDirection);
            _measureData.State = BoltecState.FrontDirectionTape;
            FireMeasuringMessageChanged();
        }

        /// <summary>
        /// Both direction points are stored first and then passed by reference, so the toolbox may
        /// rewrite either of them.
        /// </summary>
        private void FrontDirectionTape()
        {
            _measureData.FrontDirection = _totalStation.MeasurePoint(_settings.PrismSettingsFrontDirection);
            // Copied into locals because properties cannot be passed as ref arguments, and written
            // back once the call returns.
            AcPoint rearDirection = _measureData.RearDirection;
            AcPoint frontDirection = _measureData.FrontDirection;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearDirection, ref frontDirection);
            _measureData.RearDirection = rearDirection;
            _measureData.FrontDirection = frontDirection;
            _measureData.State = BoltecState.CenterPrism;
            FireMeasuringMessageChanged();
        }

        /// <summary>
        /// Lowers the measured centre by the total of the user's offset and both configured
        /// distances. For example, with 100 mm from the form, 20 above and 30 below, the total is
        /// 150 mm, so Z drops by 0.15 m.
        /// </summary>
        private void CenterPrism()
        {
            _measureData.RigCenter = _totalStation.MeasurePoint(_settings.PrismSettingsRigCenterPrism);
            double offsetInMillimeter = 0;
            // The form is read through the invoke handler. The value is used right after this
            // call, so the delegate must have run by the time Invoke returns.
            _invokeHandler.Invoke(
                () =>
                {
                    offsetInMillimeter = _formsInteraction.GetOffsetInMillimeter();
                });
            offsetInMillimeter += _settings.DistanceAboveOffsetInMillimeter;
            offsetInMillimeter += _settings.DistanceBelowOffsetInMillimeter;
            // Offsets are in millimetres and coordinates are in metres, hence the division by
            // 1000.
            _measureData.RigCenter.Z -= offsetInMillimeter / 1000.0;
            _measureData.State = BoltecState.LeftPrism;
            FireMeasuringMessageChanged();
        }

        /// <summary>
        /// Must run after CenterPrism, because the rig centre is subtracted to give a position
        /// relative to it.
        /// </summary>
        private void LeftPrism()
        {
            _measureData.LeftPrism = _totalStation.MeasurePoint(_settings.PrismSettingsLeftRightPrism);
            _measureData.LeftPrism -= _measureData.RigCenter;
            _measureData.State = BoltecState.RightPrism;
            FireMeasuringMessageChanged();
        }

        /// <summary>
        /// Uses the same prism settings as the left prism and is also stored relative to the rig
        /// centre.
        /// </summary>
        private void RightPrism()
        {
            _measureData.RightPrism = _totalStation.MeasurePoint(_settings.PrismSettingsLeftRightPrism);
            _measureData.RightPrism -= _measureData.RigCenter;
            _measureData.State = BoltecState.MeasureFinished;
            FireMeasuringMessageChanged();
        }

        /// <summary>
        /// Adds one entry per BoltecState in the order the states are visited. Each state is stored
        /// as an int, so the enum values and this list must stay in step.
        /// </summary>
        protected override void CreateStateInfos()
        {
            // Only the first and last entries set ButtonText, and only the middle entries turn on
            // ShowSelection with a point on the rig image.
            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.CheckBubble,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image =  Resources.TotalStationImage
            });
            
            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.RearDirectionTape,
                StateName = Resources.REAR_DIRECTION,
                LongInfo = Resources.AIM_AT_REAR_DIRECTION_TAPE,
                Image = Resources.BoltecLC,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(270, 212)
            });
            
            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.FrontDirectionTape,
                StateName = Resources.FRONT_DIRECTION,
                LongInfo = Resources.AIM_AT_FRONT_DIRECTION_TAPE,
                Image = Resources.BoltecLC,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(255, 220)
            });
            
            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.CenterPrism,
                StateName = Resources.ZERO_PRISM,
                LongInfo = Resources.AIM_AT_RIG_ZERO_PRISM,
                Image = Resources.BoltecLC,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(203, 147)
            });
            
            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.LeftPrism,
                StateName = Resources.LEFT_PRISM,
                LongInfo = Resources.AIM_AT_LEFT_RIG_PRISM,
                Image = Resources.BoltecLC,
                ShowSelection = true,
                ImageSelectionCoordinate =  new Point(273, 134)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.RightPrism,
                StateName = Resources.RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_RIGHT_RIG_PRISM,
                Image = Resources.BoltecLC,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(250, 108)
            });
            
            // The final entry labels the export step that OnMeasure runs in MeasureFinished.
            StateInfos.Add(new StateInfo
            {
                State = (int) BoltecState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.CREATE_PARAMETER_FILE,
                ButtonText = Resources.CREATE_PARAMETER_FILE + "...",
                Image = Resources.BoltecLC,
            });
        }
    }
}
