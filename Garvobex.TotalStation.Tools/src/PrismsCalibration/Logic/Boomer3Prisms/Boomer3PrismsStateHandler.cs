/*
 * Runs the three-prism Boomer calibration as a state machine. Each OnMeasure call executes the
 * step for _measureData.State, advances the state on success and fires a measuring message. With
 * the instrument left of the rig and levelled, the user aims at the rear laser, front laser,
 * console, rear prism and front left prism; the sequence then repeats from the right and ends with
 * the front right prism. Laser pairs must be nearly level, and prisms are stored relative to a rig
 * centre built from the console and front laser. The rear prism seen from both sides must agree
 * before the finished state exports.
 */
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Properties;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public class Boomer3PrismsStateHandler : CalibrationStateHandlerBase<Boomer3PrismsMeasureData>
    {
        /// <summary>
        /// Holds the tolerances and the per-target prism settings; its laser angle margin applies
        /// only outside two-face mode.
        /// </summary>
        private readonly Boomer3PrismsSettings _settings;
        private readonly MeasureMode _measureMode;


        /// <summary>
        /// Stores the settings section and the measure mode that OnMeasure reads.
        /// </summary>
        public Boomer3PrismsStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, Boomer3PrismsSettings settings, MeasureMode measureMode)
            : base(invokeHandler, totalStation, logger, null)
        {
            _measureMode = measureMode;
            _settings = settings;
        }


        /// <summary>
        /// Becomes true once FrontRigPrism has stored the front right prism; the export itself runs
        /// only on a later OnMeasure call made in that state.
        /// </summary>
        public override bool IsInFinishedState
        {
            get { return _measureData.State == Boomer3PrismsState.MeasureFinished; }
        }


        protected override void OnMeasure()
        {
            // Degrees allowed for the vertical angle between the two laser points: a fixed 0.5 in
            // TwoFaceMeasure mode, otherwise the configured ValidErrorMarginOnLaserAngleInDegrees.
            // It is computed on every call, although only the front laser steps use it.
            double validErrorMargin = _measureMode == MeasureMode.TwoFaceMeasure ? 0.5 : _settings.ValidErrorMarginOnLaserAngleInDegrees;

            // Exactly one step runs per call. A failing step leaves or resets the state, so the
            // next call repeats the measurement.
            switch (_measureData.State)
            {
                case Boomer3PrismsState.TotalStationToTheLeft:
                    TotalStationToTheLeft();
                    break;

                case Boomer3PrismsState.CheckBubble1:
                    CheckBubble1();
                    break;

                case Boomer3PrismsState.RearLaser1:
                    RearLaser1();
                    break;

                case Boomer3PrismsState.FrontLaser1:
                    FrontLaser1(validErrorMargin);
                    break;

                case Boomer3PrismsState.Console1:
                    Console1();
                    break;

                case Boomer3PrismsState.RearPrism1:
                    RearPrism1();
                    break;

                case Boomer3PrismsState.FrontLeftPrism:
                    FrontLeftPrism();
                    break;

                case Boomer3PrismsState.TotalStationToTheRight:
                    TotalStationToTheRight();
                    break;

                case Boomer3PrismsState.CheckBubble2:
                    CheckBubble2();
                    break;

                case Boomer3PrismsState.RearLaser2:
                    RearLaser2();
                    break;

                case Boomer3PrismsState.FrontLaser2:
                    FrontLaser2(validErrorMargin);
                    break;

                case Boomer3PrismsState.Console2:
                    Console2();
                    break;

                case Boomer3PrismsState.RearPrism2:
                    RearPrism2();
                    break;

                case Boomer3PrismsState.FrontRightPrism:
                    FrontRigPrism();
                    break;

                case Boomer3PrismsState.MeasureFinished:
                    ExportToFile();
                    break;

                default:
                    // Any state value not listed above, for example one cast from an unexpected
                    // integer, stops the measurement with an exception.
                    throw new ApplicationException("Unknown state.");
            }
        }


        /// <summary>
        /// Nothing is measured here: the user's confirmation that the instrument stands left of the
        /// rig is enough to move on to the bubble check.
        /// </summary>
        private void TotalStationToTheLeft()
        {
            _measureData.State = Boomer3PrismsState.CheckBubble1;
            FireMeasuringMessageChanged(MeasuringMessageType.GoToNextStateSuccessful);
        }

        private void CheckBubble1()
        {
            // If the instrument is not level, the state stays at CheckBubble1, so the user can
            // adjust it and run the check again.
            if (_totalStation.IsInclinationOk(LogMode.Normal))
            {
                _measureData.State = Boomer3PrismsState.RearLaser1;
                FireMeasuringMessageChanged(MeasuringMessageType.GoToNextStateSuccessful);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.GoToNextStateFailed, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, showUpgradeMessage: true));
            }
        }

        private void RearLaser1()
        {
            // Stored as measured; it is adjusted only later, together with the front laser point,
            // in FrontLaser1.
            _measureData.RearLaser1 = _totalStation.MeasurePoint(_settings.PrismSettingsRearLaser);
            _measureData.State = Boomer3PrismsState.FrontLaser1;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void FrontLaser1(double validErrorMargin)
        {
            _measureData.FrontLaser1 = _totalStation.MeasurePoint(_settings.PrismSettingsFrontLaser);

            // Make sure both points have same orientation angle value.
            AcPoint rearLaser = _measureData.RearLaser1;
            AcPoint frontLaser = _measureData.FrontLaser1;
            // Both laser points are adjusted as a pair and written back, so the angle check and
            // the later RigCentrePoint1 use the adjusted values rather than the raw ones.
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLaser, ref frontLaser);
            _measureData.RearLaser1 = rearLaser;
            _measureData.FrontLaser1 = frontLaser;

            // Vertical angle between the rear and front laser points, converted to degrees. With a
            // margin of 0.5, an angle of -0.7 gives 0.7 > 0.5 and is rejected, while 0.4 passes.
            double verticalAngle = AcCalculations3D.GetVerticalAngleBetweenPoints(_measureData.RearLaser1, _measureData.FrontLaser1);
            verticalAngle = AcCalculations2D.ConvertToDegrees(verticalAngle);
            if (Math.Abs(verticalAngle) > validErrorMargin)
            {
                _invokeHandler.Invoke(() => MessageBox.Show(string.Format(Resources.MSG_VERTICAL_ANGLE_TO_LARGE, "(" + verticalAngle.ToString("0.000", CultureInfo.InvariantCulture) + "°)")));
                // On rejection the state goes back to RearLaser1, so both laser points are
                // measured again, not just the front one.
                _measureData.State = Boomer3PrismsState.RearLaser1;
            }
            else
            {
                _measureData.State = Boomer3PrismsState.Console1;
            }
            // Fired in both branches, so listeners are notified after a rejection as well as after
            // a success.
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void Console1()
        {
            // The rig centre built next depends on FrontLaser1 from the previous step; for
            // example, console (0.5, 0, 0) and front laser (2, 1, 0) give the centre (0.5, 1, 0).
            _measureData.Console1 = _totalStation.MeasurePoint(_settings.PrismSettingsConsole);

            // The x-value is kept but the y and z values are from the front measured point.
            _measureData.RigCentrePoint1 = new AcPoint { X = _measureData.Console1.X, Y = _measureData.FrontLaser1.Y, Z = _measureData.FrontLaser1.Z };

            _measureData.State = Boomer3PrismsState.RearPrism1;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void RearPrism1()
        {
            _measureData.RearPrism1 = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // Subtracting the rig centre stores the prism as an offset from it: measured (-3, 0.5,
            // 0.5) minus centre (0.5, 1, 0) gives (-3.5, -0.5, 0.5). This relies on Console1
            // having run first.
            _measureData.RearPrism1 = _measureData.RearPrism1 - _measureData.RigCentrePoint1;

            _measureData.State = Boomer3PrismsState.FrontLeftPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void FrontLeftPrism()
        {
            _measureData.FrontLeftPrism = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // Uses the same offset from RigCentrePoint1 as the rear prism. After this step the
            // instrument has to be moved, which the next state asks the user to do.
            _measureData.FrontLeftPrism = _measureData.FrontLeftPrism - _measureData.RigCentrePoint1;

            _measureData.State = Boomer3PrismsState.TotalStationToTheRight;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }


        /// <summary>
        /// Like TotalStationToTheLeft, this only advances. The left-side results stay in
        /// _measureData for the later rear prism comparison.
        /// </summary>
        private void TotalStationToTheRight()
        {
            _measureData.State = Boomer3PrismsState.CheckBubble2;
            FireMeasuringMessageChanged(MeasuringMessageType.GoToNextStateSuccessful);
        }

        private void CheckBubble2()
        {
            // A failed check keeps the state at CheckBubble2, so the check can be repeated after
            // levelling.
            if (_totalStation.IsInclinationOk(LogMode.Normal))
            {
                _measureData.State = Boomer3PrismsState.RearLaser2;
                FireMeasuringMessageChanged(MeasuringMessageType.GoToNextStateSuccessful);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.GoToNextStateFailed, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, showUpgradeMessage: true));
            }
        }

        private void RearLaser2()
        {
            // Right-side rear laser measurement, later paired with FrontLaser2 for the same
            // adjustment and angle check as on the left.
            _measureData.RearLaser2 = _totalStation.MeasurePoint(_settings.PrismSettingsRearLaser);
            _measureData.State = Boomer3PrismsState.FrontLaser2;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void FrontLaser2(double validErrorMargin)
        {
            _measureData.FrontLaser2 = _totalStation.MeasurePoint(_settings.PrismSettingsFrontLaser);

            // Make sure both points have same orientation angle value.
            AcPoint rearLaser = _measureData.RearLaser2;
            AcPoint frontLaser = _measureData.FrontLaser2;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLaser, ref frontLaser);
            _measureData.RearLaser2 = rearLaser;
            _measureData.FrontLaser2 = frontLaser;

            double verticalAngle = AcCalculations3D.GetVerticalAngleBetweenPoints(_measureData.RearLaser2, _measureData.FrontLaser2);
            verticalAngle = AcCalculations2D.ConvertToDegrees(verticalAngle);
            // Uses the same margin as the left side. A rejection sends the state back to
            // RearLaser2 only, leaving all left-side values intact.
            if (Math.Abs(verticalAngle) > validErrorMargin)
            {
                _invokeHandler.Invoke(() => MessageBox.Show(string.Format(Resources.MSG_VERTICAL_ANGLE_TO_LARGE, "(" + verticalAngle.ToString("0.000", CultureInfo.InvariantCulture) + "°)")));
                _measureData.State = Boomer3PrismsState.RearLaser2;
            }
            else
            {
                _measureData.State = Boomer3PrismsState.Console2;
            }
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void Console2()
        {
            // Builds RigCentrePoint2 from this console's x and the adjusted FrontLaser2 y and z,
            // so the right-side prisms get their own centre.
            _measureData.Console2 = _totalStation.MeasurePoint(_settings.PrismSettingsConsole);

            // The x-value is kept but the y and z values are from the front measured point.
            _measureData.RigCentrePoint2 = new AcPoint { X = _measureData.Console2.X, Y = _measureData.FrontLaser2.Y, Z = _measureData.FrontLaser2.Z };

            _measureData.State = Boomer3PrismsState.RearPrism2;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        private void RearPrism2()
        {
            _measureData.RearPrism2 = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // Rear prism offset from the right-side centre. It is comparable with RearPrism1
            // because both are relative to a centre built the same way.
            _measureData.RearPrism2 = _measureData.RearPrism2 - _measureData.RigCentrePoint2;

            // The length of the difference is scaled by 1000 and rounded with Math.Round's
            // midpoint-to-even rule: 0.0034 gives 3 and 0.0036 gives 4. Convert.ToInt32 throws
            // OverflowException for a value beyond the int range.
            var delta = _measureData.RearPrism1 - _measureData.RearPrism2;
            int errorInMillimeters = Convert.ToInt32(Math.Round(delta.Length * 1000));
            // The integer is compared with the double setting; with a margin of 3, an error of 3
            // passes and an error of 4 fails.
            if (errorInMillimeters > _settings.ValidErrorMarginOnRearRigPrismInMillimeter)
            {
                // On failure the state stays at RearPrism2, so the next call re-measures only the
                // rear prism from the right side.
                _invokeHandler.Invoke(() => MessageBox.Show(string.Format(Resources.MSG_REAR_PRISM_NOT_VALID, "(" + errorInMillimeters.ToString() + "mm)")));
            }
            else
            {
                _measureData.State = Boomer3PrismsState.FrontRightPrism;
            }

            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }

        /// <summary>
        /// Handles the FrontRightPrism state; the point is stored relative to RigCentrePoint2, like
        /// the other right-side prism.
        /// </summary>
        private void FrontRigPrism()
        {
            _measureData.FrontRightPrism = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            _measureData.FrontRightPrism = _measureData.FrontRightPrism - _measureData.RigCentrePoint2;

            // This is the last measuring step, and IsInFinishedState turns true here.
            _measureData.State = Boomer3PrismsState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.CalibrationFeedback);
        }


        /// <summary>
        /// Builds the display data for every state in the order the measurement walks through them.
        /// Confirmation steps carry ButtonText, while aiming steps set ShowSelection with an
        /// ImageSelectionCoordinate. Left-side aiming uses the BoomerE2C image and right-side
        /// aiming uses BoomerE2C_right.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.TotalStationToTheLeft,
                StateName = Resources.POSITION_TO_THE_LEFT,
                LongInfo = Resources.POSITION_THE_TOTALSTATION_TO_THE_LEFT_SIDE_OF_THE_RIG,
                ButtonText = Resources.DONE,
                Image = Resources.TotalStationImage
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.CheckBubble1,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage
            });

            // Left-side rear laser. Unlike the rig prism states, the laser and console states also
            // supply a HelpImage.
            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.RearLaser1,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(264, 106),
                HelpImage = Resources.Laser_rear
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.FrontLaser1,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(67, 176),
                HelpImage = Resources.Laser_front
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.Console1,
                StateName = Resources.CONSOLE,
                LongInfo = Resources.AIM_AT_CONSOLE_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(271, 177),
                HelpImage = Resources.Console_left
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.RearPrism1,
                StateName = Resources.REAR_PRISM,
                LongInfo = Resources.AIM_AT_REAR_RIG_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(317, 124)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.FrontLeftPrism,
                StateName = Resources.FRONT_LEFT_PRISM,
                LongInfo = Resources.AIM_AT_FRONT_LEFT_RIG_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(280, 175)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.TotalStationToTheRight,
                StateName = Resources.POSITION_TO_THE_RIGHT,
                LongInfo = Resources.POSITION_THE_TOTALSTATION_TO_THE_RIGHT_SIDE_OF_THE_RIG,
                ButtonText = Resources.DONE,
                Image = Resources.TotalStationImage
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.CheckBubble2,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage
            });

            // The second rear laser step has its own LongInfo text, while the other right-side
            // texts are shared with the left side.
            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.RearLaser2,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE_SECOND_MEASURE,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new Point(265, 60),
                HelpImage = Resources.Laser_rear
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.FrontLaser2,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new Point(453, 100),
                HelpImage = Resources.Laser_front
            });

            // Uses Console_right as the help image where Console1 used Console_left.
            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.Console2,
                StateName = Resources.CONSOLE,
                LongInfo = Resources.AIM_AT_CONSOLE_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new Point(193, 176),
                HelpImage = Resources.Console_right
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.RearPrism2,
                StateName = Resources.REAR_PRISM,
                LongInfo = Resources.AIM_AT_REAR_RIG_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new Point(152, 122)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.FrontRightPrism,
                StateName = Resources.FRONT_RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_FRONT_RIGHT_RIG_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new Point(193, 176)
            });

            // The finished state's button label reuses CREATE_PARAMETER_FILE with an ellipsis
            // appended.
            StateInfos.Add(new StateInfo
            {
                State = (int)Boomer3PrismsState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.CREATE_PARAMETER_FILE,
                ButtonText = Resources.CREATE_PARAMETER_FILE + "...",
                Image = Resources.BoomerE2C_right
            });
        }
    }
}
