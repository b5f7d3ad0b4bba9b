/*
 * Runs the Scaletec calibration as a state machine over _measureData. Each OnMeasure call performs
 * the step for the current state, stores its point, moves State on and fires a SelectedState
 * message. The order is CheckBubble, RearLaser, FrontLaser, SideLaser, LeftPrism, RightPrism, then
 * MeasureFinished, where every further call exports the file. A failed bubble check stays in
 * place, and a laser line that is too steep sends the run back to RearLaser. SideLaser relies on
 * FrontLaser, and both prisms rely on the rig centre that SideLaser derives, so the steps cannot
 * be reordered freely.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecStateHandler : CalibrationStateHandlerBase<ScaletecMeasureData>
    {
        private ScaletecSettings _scaletecSettings;
        private MeasureMode _measureMode;

        public ScaletecStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, ScaletecSettings scaletecSettings, MeasureMode measureMode)
            : base(invokeHandler, totalStation, logger, null)
        {
            _measureMode = measureMode;
            _scaletecSettings = scaletecSettings;
        }

        /// <summary>
        /// Becomes true once the right prism is measured, and stays true because MeasureFinished
        /// never moves on.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == ScaletecState.MeasureFinished;

        protected override void OnMeasure()
        {
            // Any state without a case here throws ApplicationException, so a new ScaletecState
            // value needs its own case.
            switch (_measureData.State)
            {
                case ScaletecState.CheckBubble:
                    CheckBubble();
                    break;

                case ScaletecState.RearLaser:
                    RearLaser();
                    break;

                case ScaletecState.FrontLaser:
                    FrontLaser();
                    break;

                case ScaletecState.SideLaser:
                    SideLaser();
                    break;

                case ScaletecState.LeftPrism:
                    LeftPrism();
                    break;

                case ScaletecState.RightPrism:
                    RightPrism();
                    break;

                case ScaletecState.MeasureFinished:
                    // The state is left unchanged, so each call in the finished state writes the
                    // parameter file again.
                    ExportToFile();
                    break;

                default:
                    throw new System.ApplicationException("Unknown state.");
            }
        }

        private void CheckBubble()
        {
            // On failure the state stays at CheckBubble, so the next call checks again. The
            // inclination is read without logging.
            if (_totalStation.IsInclinationOk(LogMode.Off))
            {
                _measureData.State = ScaletecState.RearLaser;
                FireMeasuringMessageChanged(MeasuringMessageType.InclinationOk);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.MeasureError, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void RearLaser()
        {
            // Nothing is checked here; the rear point is validated together with the front point
            // in the next step.
            _measureData.RearLaser = _totalStation.MeasurePoint(_scaletecSettings.PrismSettingsRearDirection);
            _measureData.State = ScaletecState.FrontLaser;
            FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
        }

        private void FrontLaser()
        {
            _measureData.FrontLaser = _totalStation.MeasurePoint(_scaletecSettings.PrismSettingsFrontDirection);
            // Properties cannot be passed by ref, so both points are copied into locals, corrected
            // in place by the toolbox and written back. The angle below is computed from the
            // corrected points.
            AcPoint rearLasertmp = _measureData.RearLaser;
            AcPoint frontLasertmp = _measureData.FrontLaser;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLasertmp, ref frontLasertmp);
            _measureData.RearLaser = rearLasertmp;
            _measureData.FrontLaser = frontLasertmp;

            // The angle is converted from radians. For example, 0.01 rad becomes about 0.573°,
            // which exceeds the fixed 0.5° margin used in NiceHostedLaser mode.
            double laserAngle = AcCalculations3D.GetVerticalAngleBetweenPoints(_measureData.RearLaser, _measureData.FrontLaser);
            laserAngle = AcCalculations2D.ConvertToDegrees(laserAngle);

            double errorMargin;
            if (_measureMode == MeasureMode.NiceHostedLaser)
                errorMargin = 0.5;
            else
                errorMargin = _scaletecSettings.ValidErrorMarginOnLaserAngleInDegrees;

            // Math.Abs rejects a tilt in either direction beyond the margin; an angle exactly
            // equal to the margin passes.
            if (System.Math.Abs(laserAngle) > errorMargin)
            {
                // The message shows the angle to three decimals with a dot, for example
                // "(0.573°)". Going back to RearLaser means both laser points are measured again,
                // and the new values overwrite the old ones.
                _invokeHandler.Invoke(new Action(() => MessageBox.Show(string.Format(Resources.MSG_VERTICAL_ANGLE_TO_LARGE, "(" + laserAngle.ToString("0.000", CultureInfo.InvariantCulture) + "°)"))));
                _measureData.State = ScaletecState.RearLaser;
            }
            else
            {
                _measureData.State = ScaletecState.SideLaser;
            }

            // Fired on both branches so the display follows the new state, whether the run moved
            // forward or back.
            FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
        }       

        private void SideLaser()
        {
            _measureData.SideLaser = _totalStation.MeasurePoint(_scaletecSettings.PrismSettingsRigCenterPrism);
            // The rig centre takes X from the side laser and Y and Z from the corrected front
            // point. For example, side (1.2, 0.4, 0.1) and front (3, -0.5, 0.2) give (1.2, -0.5,
            // 0.2).
            _measureData.RigCentrePoint = new AcPoint { X = _measureData.SideLaser.X, Y = _measureData.FrontLaser.Y, Z = _measureData.FrontLaser.Z };
            _measureData.State = ScaletecState.LeftPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
        }

        private void LeftPrism()
        {
            _measureData.LeftPrism = _totalStation.MeasurePoint(_scaletecSettings.PrismSettingsLeftRightPrism);
            // Stored as the difference from RigCentrePoint, which SideLaser has already set. The
            // exporter writes these relative values.
            _measureData.LeftPrism = _measureData.LeftPrism - _measureData.RigCentrePoint;
            _measureData.State = ScaletecState.RightPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
        }

        private void RightPrism()
        {
            _measureData.RightPrism = _totalStation.MeasurePoint(_scaletecSettings.PrismSettingsLeftRightPrism);
            // Uses the same left/right prism settings as the left prism. After this step, the next
            // OnMeasure call exports the file.
            _measureData.RightPrism = _measureData.RightPrism - _measureData.RigCentrePoint;
            _measureData.State = ScaletecState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
        }

        protected override void CreateStateInfos()
        {
            // Adds one StateInfo per ScaletecState, keyed by the enum's integer value. Only the
            // first and last entries set ButtonText, and the last one ends with an ellipsis.
            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.CheckBubble,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.RearLaser,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.FrontLaser,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.SideLaser,
                StateName = Resources.SIDE_LASER,
                LongInfo = Resources.AIM_AT_SIDE_LASER_TAPE
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.LeftPrism,
                StateName = Resources.LEFT_PRISM,
                LongInfo = Resources.AIM_AT_LEFT_RIG_PRISM
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.RightPrism,
                StateName = Resources.RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_RIGHT_RIG_PRISM
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScaletecState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.CREATE_PARAMETER_FILE,
                ButtonText = Resources.CREATE_PARAMETER_FILE + "..."
            });
        }
    }
}
