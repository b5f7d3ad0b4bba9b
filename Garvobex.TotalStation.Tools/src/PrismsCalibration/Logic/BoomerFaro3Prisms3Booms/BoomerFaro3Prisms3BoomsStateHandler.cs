/*
 * Drives a step-by-step rig prism calibration with a total station, first from the left side of
 * the rig and then from the right. Each OnMeasure call runs the handler for the current state
 * stored in _measureData. That handler records any measured point, sets State to the next step and
 * raises a measuring message. On each side, a rear and a front laser point correct the orientation
 * and are checked for level. A console point then forms a rig centre, and prisms are stored
 * relative to that centre. CreateStateInfos supplies the text, images and pick marks shown for
 * every step.
 */
using System;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    /// <summary>
    /// The state is held only in _measureData.State, so the procedure resumes wherever that value
    /// points. The handlers assume the order shown in the switch, because later steps read points
    /// stored by earlier ones.
    /// </summary>
    public class BoomerFaro3Prisms3BoomsStateHandler : CalibrationStateHandlerBase<BoomerFaro3Prisms3BoomsMeasureData>
    {
        /// <summary>
        /// Supplies the prism settings for each target type and the error limits for the laser
        /// angle and the rear prism check.
        /// </summary>
        private readonly BoomerFaro3PrismsSettings _settings;
        private readonly MeasureMode _measureMode;

        public BoomerFaro3Prisms3BoomsStateHandler(
            IInvokeHandler invokeHandler,
            ITotalStation totalStation,
            ILogger logger,
            BoomerFaro3PrismsSettings settings,
            MeasureMode measureMode)
            : base(invokeHandler, totalStation, logger, null)
        {
            _measureMode = measureMode;
            _settings = settings;
        }

        /// <summary>
        /// Reaching MeasureFinished marks the procedure as finished, but the export itself runs
        /// only on a further OnMeasure call in that state.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == BoomerFaro3Prisms3BoomsState.MeasureFinished;

        protected override void OnMeasure()
        {
            // Eighty mode uses a fixed limit of 0.5 degrees, and every other mode takes the limit
            // from the settings. For example, a measured vertical angle of 0.6 degrees fails in
            // Eighty mode.
            var validErrorMargin = _measureMode == MeasureMode.Eighty ? 0.5 : _settings.ValidErrorMarginOnLaserAngleInDegrees;
            // Exactly one step runs per call, and the handlers themselves decide the next state.
            switch (_measureData.State)
            {
                case BoomerFaro3Prisms3BoomsState.ReplaceFaroSpheresWithPrisms:
                    ReplaceFaroSpheresWithPrisms();
                    break;
                case BoomerFaro3Prisms3BoomsState.TotalStationToTheLeft:
                    TotalStationToTheLeft();
                    break;
                case BoomerFaro3Prisms3BoomsState.CheckBubble1:
                    CheckBubble1();
                    break;
                case BoomerFaro3Prisms3BoomsState.RearLaser1:
                    RearLaser1();
                    break;
                case BoomerFaro3Prisms3BoomsState.FrontLaser1:
                    FrontLaser1(validErrorMargin);
                    break;
                case BoomerFaro3Prisms3BoomsState.Console1:
                    Console1();
                    break;
                case BoomerFaro3Prisms3BoomsState.RearPrism1:
                    RearPrism1();
                    break;
                case BoomerFaro3Prisms3BoomsState.FrontLeftPrism:
                    FrontLeftPrism();
                    break;
                case BoomerFaro3Prisms3BoomsState.TotalStationToTheRight:
                    TotalStationToTheRight();
                    break;
                case BoomerFaro3Prisms3BoomsState.CheckBubble2:
                    CheckBubble2();
                    break;
                case BoomerFaro3Prisms3BoomsState.RearLaser2:
                    RearLaser2();
                    break;
                case BoomerFaro3Prisms3BoomsState.FrontLaser2:
                    FrontLaser2(validErrorMargin);
                    break;
                case BoomerFaro3Prisms3BoomsState.Console2:
                    Console2();
                    break;
                case BoomerFaro3Prisms3BoomsState.RearPrism2:
                    RearPrism2();
                    break;
                case BoomerFaro3Prisms3BoomsState.FrontRightPrism:
                    FrontRightPrism();
                    break;
                case BoomerFaro3Prisms3BoomsState.MeasureFinished:
                    ExportToFile();
                    break;
                // Any state value not listed here, such as an integer cast outside the enum, stops
                // the procedure with an exception.
                default:
                    throw new ApplicationException("Unknown state.");
            }
        }

        /// <summary>
        /// Steps with no measurement only advance the state. Their state infos show a Done button
        /// for the operator to confirm.
        /// </summary>
        private void ReplaceFaroSpheresWithPrisms()
        {
            _measureData.State = BoomerFaro3Prisms3BoomsState.TotalStationToTheLeft;
            FireMeasuringMessageChanged(MeasuringMessageType.NewTest);
        }

        private void TotalStationToTheLeft()
        {
            _measureData.State = BoomerFaro3Prisms3BoomsState.CheckBubble1;
            FireMeasuringMessageChanged(MeasuringMessageType.NewTest);
        }

        /// <summary>
        /// If the inclination check fails, the state stays at CheckBubble1 and a warning is raised,
        /// so the next call repeats the check.
        /// </summary>
        private void CheckBubble1()
        {
            if (_totalStation.IsInclinationOk(LogMode.Log))
            {
                _measureData.State = BoomerFaro3Prisms3BoomsState.RearLaser1;
                FireMeasuringMessageChanged(MeasuringMessageType.NewTest);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Warning, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void RearLaser1()
        {
            // Neither this point nor the front laser point is final until FrontLaser1 has
            // corrected the orientation with both of them.
            _measureData.RearLaser1 = _totalStation.MeasurePoint(_settings.PrismSettingsRearLaser);
            _measureData.State = BoomerFaro3Prisms3BoomsState.FrontLaser1;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        /// <summary>
        /// Measures the front laser, then lets the toolbox adjust both laser points by the
        /// orientation angle. Copies go into locals because C# cannot pass properties by ref, and
        /// the adjusted values are written back.
        /// </summary>
        private void FrontLaser1(double validErrorMargin)
        {
            _measureData.FrontLaser1 = _totalStation.MeasurePoint(_settings.PrismSettingsFrontLaser);

            var rearLaser1 = _measureData.RearLaser1;
            var frontLaser1 = _measureData.FrontLaser1;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLaser1, ref frontLaser1);

            _measureData.RearLaser1 = rearLaser1;
            _measureData.FrontLaser1 = frontLaser1;

            // The angle is computed from the adjusted points and converted to degrees before being
            // compared with the limit. With a limit of 0.5, an angle of -0.7 fails because its
            // absolute value is taken.
            var verticalAngle1 = AcCalculations3D.GetVerticalAngleBetweenPoints(_measureData.RearLaser1, _measureData.FrontLaser1);
            verticalAngle1 = AcCalculations2D.ConvertToDegrees(verticalAngle1);

            if (Math.Abs(verticalAngle1) > validErrorMargin)
            {
                // The message box is shown through the invoke handler, with the angle formatted to
                // three decimals in invariant culture, for example "(0.712°)".
                _invokeHandler.Invoke(() => System.Windows.Forms.MessageBox.Show(string.Format(Resources.MSG_VERTICAL_ANGLE_TO_LARGE, "(" + verticalAngle1.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + "°)")));
                // A failed check returns to RearLaser1, so both laser points are measured again
                // rather than only the front one.
                _measureData.State = BoomerFaro3Prisms3BoomsState.RearLaser1;
            }
            else
            {
                _measureData.State = BoomerFaro3Prisms3BoomsState.Console1;
            }
            // A normal message is raised whether the check passed or failed, so the display
            // refreshes to whichever step is now current.
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        private void Console1()
        {
            _measureData.Console1 = _totalStation.MeasurePoint(_settings.PrismSettingsConsole);
            // The rig centre takes its X from the console point and its Y and Z from the corrected
            // front laser. This is why the lasers must be measured before the console.
            _measureData.RigCentrePoint1 = new AcPoint
            {
                X = _measureData.Console1.X, Y = _measureData.FrontLaser1.Y, Z = _measureData.FrontLaser1.Z
            };
            _measureData.State = BoomerFaro3Prisms3BoomsState.RearPrism1;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        private void RearPrism1()
        {
            _measureData.RearPrism1 = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // Storing the prism relative to the rig centre lets the left and right passes be
            // compared, as RearPrism2 does.
            _measureData.RearPrism1 -= _measureData.RigCentrePoint1; // Subtract to equalize between boomers

            _measureData.State = BoomerFaro3Prisms3BoomsState.FrontLeftPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        private void FrontLeftPrism()
        {
            _measureData.FrontLeftPrism = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // The front-left prism is taken only in the first pass, so it is relative to
            // RigCentrePoint1.
            _measureData.FrontLeftPrism -= _measureData.RigCentrePoint1; // Subtract to equalize between boomers

            _measureData.State = BoomerFaro3Prisms3BoomsState.TotalStationToTheRight;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        /// <summary>
        /// Marks the move to the right side of the rig, after which the second pass repeats the
        /// bubble, laser and console steps.
        /// </summary>
        private void TotalStationToTheRight()
        {
            _measureData.State = BoomerFaro3Prisms3BoomsState.CheckBubble2;
            FireMeasuringMessageChanged(MeasuringMessageType.NewTest);
        }

        /// <summary>
        /// This step works the same way as CheckBubble1, keeping the state at CheckBubble2 until
        /// the inclination is accepted.
        /// </summary>
        private void CheckBubble2()
        {
            if (_totalStation.IsInclinationOk(LogMode.Log))
            {
                _measureData.State = BoomerFaro3Prisms3BoomsState.RearLaser2;
                FireMeasuringMessageChanged(MeasuringMessageType.NewTest);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Warning, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void RearLaser2()
        {
            _measureData.RearLaser2 = _totalStation.MeasurePoint(_settings.PrismSettingsRearLaser);
            _measureData.State = BoomerFaro3Prisms3BoomsState.FrontLaser2;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        /// <summary>
        /// This step mirrors FrontLaser1 for the second pass, returning to RearLaser2 when the
        /// vertical angle exceeds the limit.
        /// </summary>
        private void FrontLaser2(double validErrorMargin)
        {
            _measureData.FrontLaser2 = _totalStation.MeasurePoint(_settings.PrismSettingsFrontLaser);

            var rearLaser2 = _measureData.RearLaser2;
            var frontLaser2 = _measureData.FrontLaser2;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLaser2, ref frontLaser2);

            _measureData.RearLaser2 = rearLaser2;
            _measureData.FrontLaser2 = frontLaser2;

            var verticalAngle2 = AcCalculations3D.GetVerticalAngleBetweenPoints(_measureData.RearLaser2, _measureData.FrontLaser2);
            verticalAngle2 = AcCalculations2D.ConvertToDegrees(verticalAngle2);

            if (Math.Abs(verticalAngle2) > validErrorMargin)
            {
                _invokeHandler.Invoke(() => System.Windows.Forms.MessageBox.Show(string.Format(Resources.MSG_VERTICAL_ANGLE_TO_LARGE, "(" + verticalAngle2.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + "°)")));
                _measureData.State = BoomerFaro3Prisms3BoomsState.RearLaser2;
            }
            else
            {
                _measureData.State = BoomerFaro3Prisms3BoomsState.Console2;
            }
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        /// <summary>
        /// The second rig centre is built only from second-pass points, so each pass has its own
        /// centre.
        /// </summary>
        private void Console2()
        {
            _measureData.Console2 = _totalStation.MeasurePoint(_settings.PrismSettingsConsole);
            _measureData.RigCentrePoint2 = new AcPoint
            {
                X = _measureData.Console2.X, Y = _measureData.FrontLaser2.Y, Z = _measureData.FrontLaser2.Z
            };
            _measureData.State = BoomerFaro3Prisms3BoomsState.RearPrism2;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        private void RearPrism2()
        {
            _measureData.RearPrism2 = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            _measureData.RearPrism2 -= _measureData.RigCentrePoint2; // Subtract to equalize between boomers

            // The same rear prism is measured in both passes, so the difference between the two
            // relative positions shows how far the two setups disagree.
            var distance = _measureData.RearPrism1 - _measureData.RearPrism2;
            // The length is scaled by 1000 and rounded to whole millimetres. For example, a
            // difference length of 0.0034 gives 3 mm.
            var errorInMillimeters = Convert.ToInt32(Math.Round(distance.Length * 1000));
            // A value equal to the limit still passes, because only values above it are rejected.
            if (errorInMillimeters > _settings.ValidErrorMarginOnRearRigPrismInMillimeter)
            {
                // On failure the state stays at RearPrism2, so the rear prism is measured again
                // and compared with the unchanged RearPrism1.
                _invokeHandler.Invoke(() => System.Windows.Forms.MessageBox.Show(string.Format(Resources.MSG_REAR_PRISM_NOT_VALID, "(" + errorInMillimeters + "mm)")));
            }
            else
            {
                _measureData.State = BoomerFaro3Prisms3BoomsState.FrontRightPrism;
            }

            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        private void FrontRightPrism()
        {
            _measureData.FrontRightPrism = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // The front-right prism is taken only in the second pass, so it is relative to
            // RigCentrePoint2.
            _measureData.FrontRightPrism -= _measureData.RigCentrePoint2; // Subtract to equalize between boomers

            _measureData.State = BoomerFaro3Prisms3BoomsState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        /// <summary>
        /// Adds one entry per state, keyed by the state's integer value, in the same order the
        /// steps run. The left pass uses the BoomerXE3 image and the right pass BoomerXE3_right.
        /// ImageSelectionCoordinate places the selection mark on that image for steps with
        /// ShowSelection set.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.ReplaceFaroSpheresWithPrisms,
                StateName = Resources.PREPARE_FARO_SPHERE_MOUNTINGS,
                LongInfo = Resources.BEFORE_CONTINUING_CALIBRATION_MAKE_SURE_THAT_ALL_SPHERES_HAVE_BEEN_REMOVED_AND_REPLACED_WITH_PRISMS,
                ButtonText = Resources.DONE,
                Image = Resources.ats_prism_4
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.TotalStationToTheLeft,
                StateName = Resources.POSITION_TO_THE_LEFT,
                LongInfo = Resources.POSITION_THE_TOTALSTATION_TO_THE_LEFT_SIDE_OF_THE_RIG,
                ButtonText = Resources.DONE,
                Image = Resources.TotalStationImage
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.CheckBubble1,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage
            });
            // Measuring steps have no ButtonText, but they do set ShowSelection and a selection
            // coordinate. Some also add a HelpImage of the target.
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.RearLaser1,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerXE3,
                ImageSelectionCoordinate = new System.Drawing.Point(195, 131),
                HelpImage = Resources.Laser_rear
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.FrontLaser1,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerXE3,
                ImageSelectionCoordinate = new System.Drawing.Point(20, 163),
                HelpImage = Resources.Laser_front
            });
            // The console entries also set ImageSelectionDiameter to 26, unlike the other
            // selection steps.
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.Console1,
                StateName = Resources.CONSOLE,
                LongInfo = Resources.AIM_AT_CONSOLE_TAPE_FOR_BOOM_TWO,
                ShowSelection = true,
                Image = Resources.BoomerXE3,
                ImageSelectionCoordinate = new System.Drawing.Point(261, 150),
                ImageSelectionDiameter = 26,
                HelpImage = Resources.Console_left
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.RearPrism1,
                StateName = Resources.REAR_PRISM,
                LongInfo = Resources.AIM_AT_REAR_FARO_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerXE3,
                ImageSelectionCoordinate = new System.Drawing.Point(400, 112)
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.FrontLeftPrism,
                StateName = Resources.FRONT_LEFT_PRISM,
                LongInfo = Resources.AIM_AT_FRONT_LEFT_RIG_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerXE3,
                ImageSelectionCoordinate = new System.Drawing.Point(293, 132)
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.TotalStationToTheRight,
                StateName = Resources.POSITION_TO_THE_RIGHT,
                LongInfo = Resources.POSITION_THE_TOTALSTATION_TO_THE_RIGHT_SIDE_OF_THE_RIG,
                ButtonText = Resources.DONE,
                Image = Resources.TotalStationImage
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.CheckBubble2,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.RearLaser2,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE_SECOND_MEASURE,
                ShowSelection = true,
                Image = Resources.BoomerXE3_right,
                ImageSelectionCoordinate = new System.Drawing.Point(218, 178),
                HelpImage = Resources.Laser_rear
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.FrontLaser2,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerXE3_right,
                ImageSelectionCoordinate = new System.Drawing.Point(412, 217),
                HelpImage = Resources.Laser_front
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.Console2,
                StateName = Resources.CONSOLE,
                LongInfo = Resources.AIM_AT_CONSOLE_TAPE_FOR_BOOM_TWO,
                ShowSelection = true,
                Image = Resources.BoomerXE3_right,
                ImageSelectionCoordinate = new System.Drawing.Point(208, 150),
                ImageSelectionDiameter = 26,
                HelpImage = Resources.Console_right
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.RearPrism2,
                StateName = Resources.REAR_PRISM,
                LongInfo = Resources.AIM_AT_REAR_FARO_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerXE3_right,
                ImageSelectionCoordinate = new System.Drawing.Point(67, 112)
            });
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.FrontRightPrism,
                StateName = Resources.FRONT_RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_FRONT_RIGHT_RIG_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerXE3_right,
                ImageSelectionCoordinate = new System.Drawing.Point(174, 131)
            });
            // The final step's button text is the create-parameter-file label followed by "...",
            // and pressing it leads to the OnMeasure call that exports the file.
            StateInfos.Add(new StateInfo
            {
                State = (int) BoomerFaro3Prisms3BoomsState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.CREATE_PARAMETER_FILE,
                ButtonText = Resources.CREATE_PARAMETER_FILE + "...",
                Image = Resources.BoomerXE3_right
            });
        }
    }
}
