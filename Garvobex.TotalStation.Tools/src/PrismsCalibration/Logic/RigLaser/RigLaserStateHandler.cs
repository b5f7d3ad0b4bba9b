/*
 * Drives a stepwise calibration in which a total station measures two console prisms and a laser
 * eye on a rig, then finds where a ray from the laser eye meets a surface measured reflectorless.
 * Each OnMeasure call runs the single step selected by _measureData.State and, on success,
 * advances the state in the order CheckBubble, LeftConsole, RightConsole, Laser, FindingPoint,
 * AdjustLaserOnRig, MeasureFinished. CheckBubble and FindingPoint leave the state unchanged on
 * failure, so the next call repeats them. CreateStateInfos supplies the per-state names, texts and
 * images that the base class exposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserStateHandler : CalibrationStateHandlerBase<RigLaserMeasureData>
    {
        /// <summary>
        /// Prism settings for each of the three targets that are measured with prisms.
        /// </summary>
        private readonly RigLaserSettings _settings;
        public RigLaserStateHandler(IInvokeHandler invokeHandler,
                                    ITotalStation totalStation,
                                    ILogger logger,
                                    RigLaserSettings settings)
            : base(invokeHandler, totalStation, logger)
        {
            _settings = settings;
        }

        public override bool IsInFinishedState
        {
            // Finished only in MeasureFinished; a failed FindingPoint keeps the run unfinished.
            get { return _measureData.State == RigLaserState.MeasureFinished; }
        }

        public override bool ShouldDisableActionWhenFinished
        {
            // Tells callers to disable the action once the finished state is reached.
            get { return true; }
        }

        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                case RigLaserState.CheckBubble:
                    CheckBubble();
                    break;

                case RigLaserState.LeftConsole:
                    LeftConsole();
                    break;

                case RigLaserState.RightConsole:
                    RightConsole();
                    break;

                case RigLaserState.Laser:
                    Laser();
                    break;

                case RigLaserState.FindingPoint:
                    FindingPoint();
                    break;

                case RigLaserState.AdjustLaserOnRig:
                    AdjustLaserOnRig();
                    break;

                // Finished: nothing is left to measure and no message is raised.
                case RigLaserState.MeasureFinished:
                    break;

                default:
                    // A state outside the handled enum values throws instead of being skipped.
                    throw new ApplicationException("Unknown state.");
            }
        }

        private void CheckBubble()
        {
            // When the instrument is not level, the state stays CheckBubble and an error message
            // is raised, so the next call checks again.
            bool isUpright = _totalStation.IsInclinationOk(LogMode.EvaluateOnceAndWaitIfNecessary);
            if (isUpright)
            {
                _measureData.State = RigLaserState.LeftConsole;
                FireMeasuringMessageChanged(MeasuringMessageType.ReadyForMeasure);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.ErrorMessage, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void LeftConsole()
        {
            _measureData.LeftConsole = _totalStation.MeasurePoint(_settings.LeftConsole);
            _measureData.State = RigLaserState.RightConsole;
            FireMeasuringMessageChanged(MeasuringMessageType.ChangeMessage);
        }

        private void RightConsole()
        {
            _measureData.RightConsole = _totalStation.MeasurePoint(_settings.RightConsole);

            AcPoint leftPoint = _measureData.LeftConsole;
            AcPoint rightPoint = _measureData.RightConsole;
            // The points go through locals because properties cannot be passed by ref. Both points
            // are adjusted together, using a 90 degree angle converted to radians, and are then
            // stored back.
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref leftPoint, ref rightPoint, AcCalculations2D.ConvertToRadians(90));
            _measureData.LeftConsole = leftPoint;
            _measureData.RightConsole = rightPoint;

            _measureData.State = RigLaserState.Laser;
            FireMeasuringMessageChanged(MeasuringMessageType.ChangeMessage);
        }

        private void Laser()
        {
            // The laser eye point is stored because FindingPoint later uses it as the origin of
            // the ray.
            _measureData.Laser = _totalStation.MeasurePoint(_settings.Laser);
            _measureData.State = RigLaserState.FindingPoint;
            FireMeasuringMessageChanged(MeasuringMessageType.ChangeMessage);
        }

        private void FindingPoint()
        {
            /* Steg 1: Rikta in instrumentet mot punkten på vägg. */
            _totalStation.TurnOnLaserPointer(true); // Med positioneringslasern.
            _totalStation.SetReflectorLess();   // Med den distansmätande lasern (som är ett flöde).

            // A coarse reflectorless point on the surface; its distance from the instrument is
            // used to convert the 0.3 m offsets into angles.
            AcPoint firstMeasure = _totalStation.MeasurePoint(fineAdjust: false);
            double instrumentLength = firstMeasure.Length;
            double sideDistance = 0.3;  // 30 cm to right.
            double topDistance = 0.3; // 30 cm over.
            // Math.Atan gives radians: at 10 m, atan(0.3 / 10) ≈ 0.029991 rad, about 1.72 degrees.
            double deltaHorizontalAngle = Math.Atan(sideDistance / instrumentLength); // Flytta sidled med ca 30 cm enligt Atan.
            // The base angles are read once, after the first point. Both offset aims start from
            // them, so the upward move does not include the sideways shift.
            MeasureAngleResult currentMeasurements = _totalStation.MeasureAngle();
            double positioningHorizontalAngle = currentMeasurements.HorizontalAngle + deltaHorizontalAngle;
            double positioningVerticalAngle = currentMeasurements.VerticalAngle;
            _totalStation.MakePositioning(positioningHorizontalAngle, positioningVerticalAngle);

            // flytta höger
            _totalStation.SetReflectorLess();
            AcPoint level1Measure = _totalStation.MeasurePoint(fineAdjust: false); // Detta är en ny punkt i planet.

            // flytta upp
            double deltaVerticalAngle = -Math.Atan(topDistance / instrumentLength);
            // deltaVerticalAngle is negative, so the code treats a smaller vertical angle as
            // higher; the horizontal angle goes back to its base value.
            positioningHorizontalAngle = currentMeasurements.HorizontalAngle;
            positioningVerticalAngle = currentMeasurements.VerticalAngle + deltaVerticalAngle;
            _totalStation.MakePositioning(positioningHorizontalAngle, positioningVerticalAngle);

            _totalStation.SetReflectorLess();
            AcPoint level2Measure = _totalStation.MeasurePoint(fineAdjust: false); // Detta är en ny punkt i planet.


            /* Steg 3: Räkn ut planet. */

            // Vector i planet.
            AcPoint vector1 = level1Measure - firstMeasure;
            // Two vectors from the first point span the plane through the three points, and their
            // cross product is the plane's normal.
            AcPoint vector2 = level2Measure - firstMeasure;

             //Kryssprodukt för att ta fram planets normal:
            AcPoint planeNormalVector = vector1.CrossProduct(vector2);

            // The laser is modelled as a ray from the laser eye along the X axis. Its intersection
            // with that plane is turned into instrument angles, and the instrument is then aimed
            // there.
            MeasureAngleResult anglesOfIntersectionBetweenRayAndPlane = TotalStationCalculations.CalculateAnglesBasedOnPoint(
                AcCalculations3D.GetIntersectionPointBetweenRayAndPlane(
                    line: AcLine.FromPointAndDeltaLine(_measureData.Laser, AcPoint.UnitVectorX),
                    planeOrigo: firstMeasure,
                    planeNormalVector: planeNormalVector));

            _totalStation.MakePositioning(anglesOfIntersectionBetweenRayAndPlane.HorizontalAngle, anglesOfIntersectionBetweenRayAndPlane.VerticalAngle);
            _totalStation.SetReflectorLess();
            AcPoint firstMeasureFromLaserPoint = _totalStation.MeasurePoint(fineAdjust: false);
            // Deviation of the measured spot from the laser eye point; X is zeroed so that only
            // the Y and Z offset counts.
            AcPoint firstMeasureVector = firstMeasureFromLaserPoint - _measureData.Laser;
            firstMeasureVector.X = 0; // Ignorera XMitt måttet som barkar ändå in i Y och Z måttet.
            // Converts metres to whole millimetres: Y 0.004 and Z 0.003 give 0.005 m, which is 5
            // mm.
            double messurePointInMillimeter = Math.Round(firstMeasureVector.Length * 1000);
            string measuringPointText = Resources.TOTALSTATION_POINT_QUALITY + ": " + messurePointInMillimeter + "mm";
            // Accepterad felmarginal på som mest 10 millimeter. Punkten bör helst hamna precis i mitten på laserns visiringspunkt.
            bool measuringPointIsOk = messurePointInMillimeter < 10;
            // The test is strict on the rounded value: 9.6 mm rounds to 10 and fails, while 9.4 mm
            // rounds to 9 and passes.
            if (measuringPointIsOk)
            {
                _measureData.PointFound = true;
                _measureData.PointQualityMessage = measuringPointText;
                _measureData.State = RigLaserState.AdjustLaserOnRig;
                FireMeasuringMessageChanged(MeasuringMessageType.ChangeMessage);
            }
            else
            {
                // On failure the state stays FindingPoint so the step can be repeated. The laser
                // pointer is switched off and the message box is shown through the invoke handler.
                string message = Resources.MSG_NOT_PRECISIONED_ENOUGH + "\r\n" + measuringPointText;
                _totalStation.TurnOffLaserPointer();

                _invokeHandler.Invoke(() =>
                {
                    ShowPrecisionErrorMessage(message);
                });
                FireMeasuringMessageChanged(MeasuringMessageType.ChangeMessage);
            }
        }

        private void ShowPrecisionErrorMessage(string message)
        {
            MessageBox.Show(message, Resources.PRECISION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void AdjustLaserOnRig()
        {
            // The laser pointer is turned off before the run is marked finished.
            _totalStation.TurnOffLaserPointer();
            _measureData.State = RigLaserState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.ChangeMessage);
        }

        /// <summary>
        /// Adds one entry per RigLaserState, keyed by the enum value cast to int. The points are
        /// positions of the highlight on the shared rig image, and the laser and adjust-laser steps
        /// highlight the same spot.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.CheckBubble,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage,
            });
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.LeftConsole,
                StateName = Resources.CONSOLE + " 1",
                LongInfo = Resources.AIM_AT_CONSOLE + " 1",
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(277, 184),
                HelpImage = Resources.Console_left,
            });
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.RightConsole,
                StateName = Resources.CONSOLE + " 2",
                LongInfo = Resources.AIM_AT_CONSOLE + " 2",
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(240, 151),
                HelpImage = Resources.Console_right,
            });
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.Laser,
                StateName = Resources.LASER_EYE,
                LongInfo = Resources.AIM_AT_LASER_EYE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(254, 164),
                HelpImage = Resources.Laser,
            });
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.FindingPoint,
                StateName = Resources.FIND_POINT,
                LongInfo = Resources.AIM_AT_WALL,
                ShowSelection = false,
                Image = Resources.BoomerE2C,
            });
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.AdjustLaserOnRig,
                StateName = Resources.ADJUST_LASER,
                LongInfo = Resources.ADJUST_LASER_MESSAGE,
                ShowSelection = true,
                Image = Resources.BoomerE2C,
                ImageSelectionCoordinate = new Point(254, 164),
            });
            // The finished state reuses its name as the long text and leaves ShowSelection at its
            // default of false.
            StateInfos.Add(new StateInfo
            {
                State = (int)RigLaserState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.MEASURE_FINISHED,
                Image = Resources.BoomerE2C,
            });
        }
    }
}
