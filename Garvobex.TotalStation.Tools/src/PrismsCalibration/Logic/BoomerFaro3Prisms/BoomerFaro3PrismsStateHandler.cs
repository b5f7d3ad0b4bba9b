/*
 * Drives a step-by-step calibration of three prisms on the rig, with the total station set up
 * first to the left of the rig and then to the right. Each OnMeasure call runs the method for the
 * current State in the shared measure data; that method does one confirmation or measurement, sets
 * the next State and fires a message. A failed check keeps or resets the State, so the user
 * repeats the step. At each position the rear and front laser tapes give the orientation and a
 * tilt check, and the console and front laser give a rig centre that prism points are made
 * relative to. The rear right prism is measured at both positions and compared, and the final
 * state exports.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using Atlas.Common.AcMath;
    using Atlas.Common.ManagerUtils;
    using Garvobex.TotalStation.Lib.Common;
    using Garvobex.TotalStation.Lib.GeoCom;
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
    using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
    using Garvobex.TotalStation.Tools.Properties;

    public class BoomerFaro3PrismsStateHandler : CalibrationStateHandlerBase<BoomerFaro3PrismsMeasureData>
    {
        /// <summary>
        /// The tolerances and per-target prism settings; the angle tolerance here is used only
        /// outside Horizontal mode.
        /// </summary>
        private readonly BoomerFaro3PrismsSettings _settings;
        private readonly MeasureMode _measureMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="BoomerFaro3PrismsStateHandler"/> class.
        /// </summary>
        /// <param name="invokeHandler">The invoke handler.</param>
        /// <param name="totalStation">The total station used for measuring.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="measureMode">The measure mode.</param>
        public BoomerFaro3PrismsStateHandler(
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
        /// Gets a value indicating whether this instance is in finished state.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is in finished state; otherwise, <c>false</c>.
        /// </value>
        public override bool IsInFinishedState => _measureData.State == BoomerFaro3PrismsState.MeasureFinished;


        /// <summary>
        /// Called on measure.
        /// </summary>
        protected override void OnMeasure()
        {
            // Horizontal mode uses a fixed 0.5 degree limit and ignores the configured one; every
            // other mode uses ValidErrorMarginOnLaserAngleInDegrees. Only the two front laser
            // steps read this value.
            var validAngleError = _measureMode == MeasureMode.Horizontal ? 0.5 : _settings.ValidErrorMarginOnLaserAngleInDegrees;
            // The order of the cases does not set the sequence. Each step method assigns the next
            // State, giving: replace spheres, left position, bubble, rear laser, front laser,
            // console, rear right prism, left prism, right position, bubble, rear laser, front
            // laser, console, rear right prism, front right prism, finished.
            switch (_measureData.State)
            {
                case BoomerFaro3PrismsState.ReplaceFaroSpheresWithPrisms:
                    ReplaceFaroSpheresWithPrisms();
                    break;
                case BoomerFaro3PrismsState.TotalStationToTheLeft:
                    TotalStationToTheLeft();
                    break;

                case BoomerFaro3PrismsState.CheckBubble1:
                    CheckBubble1();
                    break;

                case BoomerFaro3PrismsState.RearLaser1:
                    RearLaser1();
                    break;

                case BoomerFaro3PrismsState.FrontLaser1:
                    FrontLaser1(validAngleError);
                    break;

                case BoomerFaro3PrismsState.Console1:
                    Console1();
                    break;

                case BoomerFaro3PrismsState.RearRightPrism1:
                    RearRightPrism1();
                    break;

                case BoomerFaro3PrismsState.LeftPrism:
                    LeftPrism();
                    break;

                case BoomerFaro3PrismsState.TotalStationToTheRight:
                    TotalStationToTheRight();
                    break;

                case BoomerFaro3PrismsState.CheckBubble2:
                    CheckBubble2();
                    break;

                case BoomerFaro3PrismsState.RearLaser2:
                    RearLaser2();
                    break;

                case BoomerFaro3PrismsState.FrontLaser2:
                    FrontLaser2(validAngleError);
                    break;

                case BoomerFaro3PrismsState.Console2:
                    Console2();
                    break;

                case BoomerFaro3PrismsState.RearRightPrism2:
                    RearRightPrism2();
                    break;

                case BoomerFaro3PrismsState.FrontRightPrism:
                    FrontRightPrism();
                    break;

                // State is not changed here, so each further call while finished writes the file
                // again.
                case BoomerFaro3PrismsState.MeasureFinished:
                    ExportToFile();
                    break;
                default:
                    // Any State value not listed above throws instead of being skipped.
                    throw new ApplicationException("Unknown state.");
            }
        }


        /// <summary>
        /// Replaces the faro spheres with prisms.
        /// </summary>
        private void ReplaceFaroSpheresWithPrisms()
        {
            // Confirmation steps make no total station call; they only move on.
            _measureData.State = BoomerFaro3PrismsState.TotalStationToTheLeft;
            // Ready is fired rather than Measured because no point was taken.
            FireMeasuringMessageChanged(MeasuringMessageType.Ready);
        }

        /// <summary>
        /// Confirms that the total station is positioned to the left of the rig.
        /// </summary>
        private void TotalStationToTheLeft()
        {
            _measureData.State = BoomerFaro3PrismsState.CheckBubble1;
            FireMeasuringMessageChanged(MeasuringMessageType.Ready);
        }

        /// <summary>
        /// Checks the bubble1.
        /// </summary>
        private void CheckBubble1()
        {
            // On failure State stays at CheckBubble1, so the next OnMeasure call checks the
            // inclination again and measuring cannot start until the check passes.
            if (_totalStation.IsInclinationOk(LogMode.Single))
            {
                _measureData.State = BoomerFaro3PrismsState.RearLaser1;
                FireMeasuringMessageChanged(MeasuringMessageType.Ready);
            }
            else
            {
                FireMeasuringMessageChanged(
                    MeasuringMessageType.Info, 
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }
        /// <summary>
        /// Measures the rear laser1.
        /// </summary>
        private void RearLaser1()
        {
            // This raw point is read and replaced by its adjusted copy in FrontLaser1, so this
            // step has to come first.
            _measureData.RearLaser1 = _totalStation.MeasurePoint(_settings.PrismSettingsRearLaser);
            _measureData.State = BoomerFaro3PrismsState.FrontLaser1;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the front laser1.
        /// </summary>
        /// <param name="validErrorMargin">The valid error margin.</param>
        private void FrontLaser1(double validErrorMargin)
        {
            _measureData.FrontLaser1 = _totalStation.MeasurePoint(_settings.PrismSettingsFrontLaser);
            // Properties cannot be passed by ref, so both points are copied to locals, adjusted
            // together by the toolbox and written back; later steps read only the adjusted values.
            var rearLaserTAPE1 = _measureData.RearLaser1;
            var frontLaserTAPE1 = _measureData.FrontLaser1;
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLaserTAPE1, ref frontLaserTAPE1);
            _measureData.RearLaser1 = rearLaserTAPE1;
            _measureData.FrontLaser1 = frontLaserTAPE1;
            // The tilt of the line from the rear tape to the front tape is taken from the adjusted
            // points and converted to degrees to match the margin. Example: with a 0.5 margin, an
            // angle of -0.7 fails because its absolute value is compared, while 0.4 passes.
            var verticalAngle1 = AcCalculations3D.GetVerticalAngleBetweenPoints(rearLaserTAPE1, frontLaserTAPE1);
            verticalAngle1 = AcCalculations2D.ConvertToDegrees(verticalAngle1);
            if (Math.Abs(verticalAngle1) > validErrorMargin)
            {
                _invokeHandler.Invoke(() =>
                                                   {
                                                       // The angle is written with three decimals in
                                                       // invariant culture, so -0.7 shows as (-0.700°) with
                                                       // a dot separator on any locale.
                                                       MessageBox.Show(string.Format(
                                                           Resources.MSG_VERTICAL_ANGLE_TO_LARGE,
                                                           "(" + verticalAngle1.ToString("0.000", CultureInfo.InvariantCulture) + "°)"));
                                                   });
                // A failed check returns to RearLaser1 so both tapes are measured again; the
                // rejected points stay stored until then.
                _measureData.State = BoomerFaro3PrismsState.RearLaser1;
            }
            else
            {
                _measureData.State = BoomerFaro3PrismsState.Console1;
            }
            // Measured is fired on both outcomes; only the State shows whether the check passed.
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the console1 and calculates the rig centre point.
        /// </summary>
        private void Console1()
        {
            // The centre below takes Y and Z from FrontLaser1, so this step relies on a passing
            // FrontLaser1 before it.
            _measureData.Console1 = _totalStation.MeasurePoint(_settings.PrismSettingsConsole);

            // The rig centre joins the console X with the adjusted front laser Y and Z. Example:
            // console (0.5, 0, 0) and front laser (2, 1, 0) give centre (0.5, 1, 0).
            _measureData.RigCentrePoint1 = new AcPoint
            {
                X = _measureData.Console1.X,
                Y = _measureData.FrontLaser1.Y,
                Z = _measureData.FrontLaser1.Z,
            };

            _measureData.State = BoomerFaro3PrismsState.RearRightPrism1;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the rear right prism1.
        /// </summary>
        private void RearRightPrism1()
        {
            _measureData.RearRightPrism1 = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // Stored relative to the first rig centre. Example: (-3, 0.5, 0.5) minus centre (0.5,
            // 1, 0) gives (-3.5, -0.5, 0.5).
            _measureData.RearRightPrism1 -= _measureData.RigCentrePoint1;
            _measureData.State = BoomerFaro3PrismsState.LeftPrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the left prism.
        /// </summary>
        private void LeftPrism()
        {
            // Uses the same attached-prism settings and the first rig centre; this value is what
            // the exporter writes for the left prism.
            _measureData.LeftPrism = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            _measureData.LeftPrism -= _measureData.RigCentrePoint1;
            _measureData.State = BoomerFaro3PrismsState.TotalStationToTheRight;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Confirms that the total station is positioned to the right of the rig.
        /// </summary>
        private void TotalStationToTheRight()
        {
            // Starts the second position; the steps that follow mirror the first pass and fill the
            // properties ending in 2.
            _measureData.State = BoomerFaro3PrismsState.CheckBubble2;
            FireMeasuringMessageChanged(MeasuringMessageType.Ready);
        }

        /// <summary>
        /// Checks the bubble2.
        /// </summary>
        private void CheckBubble2()
        {
            // Same retry rule as CheckBubble1: a failed check keeps this state.
            if (_totalStation.IsInclinationOk(LogMode.Single))
            {
                _measureData.State = BoomerFaro3PrismsState.RearLaser2;
                FireMeasuringMessageChanged(MeasuringMessageType.Ready);
            }
            else
            {
                FireMeasuringMessageChanged(
                    MeasuringMessageType.Info, 
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        /// <summary>
        /// Measures the rear laser2.
        /// </summary>
        private void RearLaser2()
        {
            // Has to come before FrontLaser2, which reads and replaces this point.
            _measureData.RearLaser2 = _totalStation.MeasurePoint(_settings.PrismSettingsRearLaser);
            _measureData.State = BoomerFaro3PrismsState.FrontLaser2;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the front laser2.
        /// </summary>
        /// <param name="validErrorMargin">The valid error margin.</param>
        private void FrontLaser2(double validErrorMargin)
        {
            _measureData.FrontLaser2 = _totalStation.MeasurePoint(_settings.PrismSettingsFrontLaser);
            var rearLaserTAPE2 = _measureData.RearLaser2;
            var frontLaserTAPE2 = _measureData.FrontLaser2;
            // Adjusted as at the first position; only the second-position points change here, and
            // the first-position values stay as they were.
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rearLaserTAPE2, ref frontLaserTAPE2);
            _measureData.RearLaser2 = rearLaserTAPE2;
            _measureData.FrontLaser2 = frontLaserTAPE2;
            var verticalAngle2 = AcCalculations3D.GetVerticalAngleBetweenPoints(rearLaserTAPE2, frontLaserTAPE2);
            verticalAngle2 = AcCalculations2D.ConvertToDegrees(verticalAngle2);
            // Same margin as the first position; a failure sends the user back to RearLaser2.
            if (Math.Abs(verticalAngle2) > validErrorMargin)
            {
                _invokeHandler.Invoke(()=>
                                                   {
                                                       MessageBox.Show(string.Format(
                                                           Resources.MSG_VERTICAL_ANGLE_TO_LARGE,
                                                           "(" + verticalAngle2.ToString("0.000", CultureInfo.InvariantCulture) + "°)"));
                                                   });
                _measureData.State = BoomerFaro3PrismsState.RearLaser2;
            }
            else
            {
                _measureData.State = BoomerFaro3PrismsState.Console2;
            }
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the console2 and calculates the rig centre point.
        /// </summary>
        private void Console2()
        {
            _measureData.Console2 = _totalStation.MeasurePoint(_settings.PrismSettingsConsole);

            // The second rig centre, built like the first from Console2 and the adjusted
            // FrontLaser2; it is the reference for both prisms measured from this position.
            _measureData.RigCentrePoint2 = new AcPoint()
                           {
                               X = _measureData.Console2.X,
                               Y = _measureData.FrontLaser2.Y,
                               Z = _measureData.FrontLaser2.Z,
                           };

            _measureData.State = BoomerFaro3PrismsState.RearRightPrism2;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the rear right prism2 and compares it with the first measurement.
        /// </summary>
        private void RearRightPrism2()
        {
            _measureData.RearRightPrism2 = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            // Made relative to the second centre so it can be compared with RearRightPrism1, which
            // is relative to the first centre.
            _measureData.RearRightPrism2 -= _measureData.RigCentrePoint2;
            // If the rig centres were found the same way at both positions, the two relative
            // points should match, and their difference is the error.
            var errorVector = _measureData.RearRightPrism1 - _measureData.RearRightPrism2;
            // The difference length is scaled by 1000 to millimetres and rounded to a whole
            // number. Example: a difference of (0, 0.01, 0) has length 0.01 and gives 10, which
            // fails a margin of 5. Math.Round rounds halves to even, so 2.5 becomes 2, and
            // Convert.ToInt32 throws OverflowException for a value outside the int range.
            var errorInMillimeters = Convert.ToInt32(Math.Round(errorVector.Length * 1000));
            // On failure State stays at RearRightPrism2, so only this prism is measured again, not
            // the whole second position.
            if (errorInMillimeters > _settings.ValidErrorMarginOnRearRigPrismInMillimeter)
            {
                _invokeHandler.Invoke(()=>
                                                   {
                                                       MessageBox.Show(string.Format(Resources.MSG_REAR_PRISM_NOT_VALID,
                                                           "(" + errorInMillimeters + "mm)"));
                                                   }
                                              );
            }
            else
            {
                _measureData.State = BoomerFaro3PrismsState.FrontRightPrism;
            }
            // Measured is fired on both outcomes; only the State shows whether the step passed.
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Measures the front right prism.
        /// </summary>
        private void FrontRightPrism()
        {
            // Relative to the second rig centre; after this step the data holds the three points
            // the exporter writes: LeftPrism, FrontRightPrism and RearRightPrism1.
            _measureData.FrontRightPrism = _totalStation.MeasurePoint(_settings.PrismSettingsAttachedPrism);
            _measureData.FrontRightPrism -= _measureData.RigCentrePoint2;
            _measureData.State = BoomerFaro3PrismsState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.Measured);
        }

        /// <summary>
        /// Creates the state infos for the measure process.
        /// </summary>
        protected override void CreateStateInfos()
        {
            // Adds one StateInfo for each of the sixteen states in the switch, linked to it by the
            // State number. Steps with ButtonText are confirmations the user acknowledges.
            // Measuring steps instead set ShowSelection and an ImageSelectionCoordinate on the rig
            // image, and the laser and console steps also add a HelpImage.
            var state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.ReplaceFaroSpheresWithPrisms,
                StateName = Resources.PREPARE_FARO_SPHERE_MOUNTINGS,
                LongInfo = Resources.BEFORE_CONTINUING_CALIBRATION_MAKE_SURE_THAT_ALL_SPHERES_HAVE_BEEN_REMOVED_AND_REPLACED_WITH_PRISMS,
                ButtonText = Resources.DONE,
                Image = Resources.ats_prism_4
            };
            StateInfos.Add(state);

            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.TotalStationToTheLeft,
                StateName = Resources.POSITION_TO_THE_LEFT,
                LongInfo = Resources.POSITION_THE_TOTALSTATION_TO_THE_LEFT_SIDE_OF_THE_RIG,
                ButtonText = Resources.DONE,
                Image = Resources.TotalStationImage,
            };
            StateInfos.Add(state);

            // Both bubble steps use the check-bubble text as their button.
            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.CheckBubble1,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage,
            };
            StateInfos.Add(state);

            // Measuring steps set no ButtonText.
            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.RearLaser1,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new System.Drawing.Point(264, 106),
                HelpImage = Resources.Laser_rear
            };
            StateInfos.Add(state);

            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.FrontLaser1,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new System.Drawing.Point(67, 176),
                HelpImage = Resources.Laser_front
            };
            StateInfos.Add(state);

            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.Console1,
                StateName = Resources.CONSOLE,
                LongInfo = Resources.AIM_AT_CONSOLE_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new System.Drawing.Point(271, 177),
                HelpImage = Resources.Console_left
            };
            StateInfos.Add(state);

            // The prism steps have no HelpImage, unlike the laser and console steps.
            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.RearRightPrism1,
                StateName = Resources.REAR_RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_REAR_RIGHT_FARO_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new System.Drawing.Point(295, 118)
            };
            StateInfos.Add(state);

            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.LeftPrism,
                StateName = Resources.LEFT_PRISM,
                LongInfo = Resources.AIM_AT_LEFT_FARO_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new System.Drawing.Point(316, 138)
            };
            StateInfos.Add(state);

            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.TotalStationToTheRight,
                StateName = Resources.POSITION_TO_THE_RIGHT,
                LongInfo = Resources.POSITION_THE_TOTALSTATION_TO_THE_RIGHT_SIDE_OF_THE_RIG,
                ButtonText = Resources.DONE,
                Image = Resources.TotalStationImage,
            };
            StateInfos.Add(state);

            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.CheckBubble2,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage,
            };
            StateInfos.Add(state);

            // The second-position measuring steps use the right-side rig image and their own
            // selection coordinates; only the rear laser step gets a separate second-measure text.
            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.RearLaser2,
                StateName = Resources.REAR_LASER,
                LongInfo = Resources.AIM_AT_REAR_LASER_TAPE_SECOND_MEASURE,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new System.Drawing.Point(265, 60),
                HelpImage = Resources.Laser_rear
            };
            StateInfos.Add(state);

            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.FrontLaser2,
                StateName = Resources.FRONT_LASER,
                LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new System.Drawing.Point(453, 100),
                HelpImage = Resources.Laser_front
            };
            StateInfos.Add(state);

            state = new StateInfo()
            {
                State = (int)BoomerFaro3PrismsState.Console2,
                StateName = Resources.CONSOLE,
                LongInfo = Resources.AIM_AT_CONSOLE_TAPE,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new System.Drawing.Point(193, 176),
                HelpImage = Resources.Console_right
            };
            StateInfos.Add(state);

            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.RearRightPrism2,
                StateName = Resources.REAR_RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_REAR_RIGHT_FARO_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new System.Drawing.Point(154, 139)
            };
            StateInfos.Add(state);

            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.FrontRightPrism,
                StateName = Resources.FRONT_RIGHT_PRISM,
                LongInfo = Resources.AIM_AT_FRONT_RIGHT_FARO_PRISM,
                ShowSelection = true,
                Image = Resources.BoomerE2C_right,
                ImageSelectionCoordinate = new System.Drawing.Point(195, 167)
            };
            StateInfos.Add(state);

            // In this state OnMeasure calls ExportToFile; the button reuses the
            // CREATE_PARAMETER_FILE text with an ellipsis added.
            state = new StateInfo
            {
                State = (int)BoomerFaro3PrismsState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.CREATE_PARAMETER_FILE,
                ButtonText = Resources.CREATE_PARAMETER_FILE + "...",
                Image = Resources.BoomerE2C_right
            };
            StateInfos.Add(state);
        }
    }
}
