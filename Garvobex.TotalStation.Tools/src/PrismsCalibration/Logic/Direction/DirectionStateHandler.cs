/*
 * Drives the direction calibration as a fixed sequence of states: a bubble check, then four point
 * measurements, with each OnMeasure call doing one step and advancing State. After the second
 * point, the first two points are reconciled and the vertical angle between them is stored. After
 * the fourth point, it stores the horizontal angle between the two point pairs and the vertical
 * angle of the second pair. The settings supply each point's prism, and the direction type chooses
 * the rig image and marker positions shown for each step.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using Atlas.Common.ManagerUtils;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public class DirectionStateHandler : CalibrationStateHandlerBase<DirectionMeasureData>
    {
        /// <summary>
        /// Each entry is read only when its own point is measured.
        /// </summary>
        private readonly DirectionSettings _settings;
        /// <summary>
        /// Set once in the constructor. Only Simba and Boltec are handled; any other value throws
        /// when images or coordinates are requested.
        /// </summary>
        private DirectionType _directionType;

        public override bool IsInFinishedState => _measureData.State == DirectionState.MeasureFinished;

        public override bool ShouldDisableActionWhenFinished => true;

        public DirectionStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger,
            DirectionSettings settings, DirectionType directionType) : base(invokeHandler, totalStation, logger, null)
        {            
            _directionType = directionType;
            _settings = settings;
        }

        protected override void OnMeasure()
        {
            // Runs only the step for the current state, so one call advances the sequence by at
            // most one state.
            switch (_measureData.State)
            {
                case DirectionState.CheckBubble:
                    CheckBubble();
                    break;
                case DirectionState.Direction1:
                    Direction1();
                    break;
                case DirectionState.Direction2:
                    Direction2();
                    break;
                case DirectionState.Direction3:
                    Direction3();
                    break;
                case DirectionState.Direction4:
                    Direction4();
                    break;
                // Calls after the last step do nothing and fire no message.
                case DirectionState.MeasureFinished:
                    break;
                default:
                    // Reached only for a State value outside the six listed.
                    throw new ApplicationException("Unknown state.");
            }            
        }

        private void CheckBubble()
        {
            // On a failed inclination check, State stays CheckBubble, so the next call checks
            // again.
            if (_totalStation.IsInclinationOk())
            {
                _measureData.State = DirectionState.Direction1;
                FireMeasuringMessageChanged(MeasuringMessageType.NeedsMeasuring);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.NeedsMeasuringAndErrorOccurred,
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE));
            }
        }

        private void Direction1()
        {
            // Stored as measured; it is adjusted together with the second point in Direction2.
            _measureData.Direction1 = _totalStation.MeasurePoint(_settings.PrismSettingsDirection1);
            _measureData.State = DirectionState.Direction2;
            FireMeasuringMessageChanged(MeasuringMessageType.MeasureFinished);
        }

        private void Direction2()
        {
            _measureData.Direction2 = _totalStation.MeasurePoint(_settings.PrismSettingsDirection2);

            // Sometimes the angle flips to 180.something instead of -179.something after 
            // measure Direction1 and Direction2. This code will correct the Direction1
            // and Direction 2 angle.
            // This needs to be done after Direction2  because the y-axis is in a different direction compared to the Polar coordinate system
            var p1 = _measureData.Direction1;
            var p2 = _measureData.Direction2;
            // Properties can't be passed by ref, so the points are copied into locals, possibly
            // rewritten by the toolbox, and written back.
            _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref p1, ref p2);
            _measureData.Direction1 = p1;
            _measureData.Direction2 = p2;

            // Subtracting gives the vector from point 1 to point 2. Its vertical angle is
            // converted to degrees and then passed through AdjustAngleToMinus179And180Degrees.
            var relativeMeasureDirection = _measureData.Direction2 - _measureData.Direction1;
            _measureData.VerticalAngle1InDegrees = AcCalculations2D.AdjustAngleToMinus179And180Degrees(AcCalculations2D.ConvertToDegrees(relativeMeasureDirection.GetVerticalAngle()));

            _measureData.State = DirectionState.Direction3;
            FireMeasuringMessageChanged(MeasuringMessageType.MeasureFinished);
        }

        private void Direction3()
        {
            // Stored as measured; it is used only when the fourth point arrives.
            _measureData.Direction3 = _totalStation.MeasurePoint(_settings.PrismSettingsDirection3);
            _measureData.State = DirectionState.Direction4;
            FireMeasuringMessageChanged(MeasuringMessageType.MeasureFinished);
        }

        private void Direction4()
        {
            _measureData.Direction4 = _totalStation.MeasurePoint(_settings.PrismSettingsDirection4);

            // Recomputed here, so the first pair uses the Direction1 and Direction2 values as
            // adjusted in Direction2.
            var relativeMeasureDirection1And2 = _measureData.Direction2 - _measureData.Direction1;
            var relativeMeasureDirection3And4 = _measureData.Direction4 - _measureData.Direction3;

            // The heading of vector 3→4 in the XY plane minus that of vector 1→2. For example,
            // headings equal to 30° and 10° give 20°. The difference is taken before degree
            // conversion and wrapping.
            _measureData.HorizontalAngleInDegrees = AcCalculations2D.AdjustAngleToMinus179And180Degrees(
                    AcCalculations2D.ConvertToDegrees(relativeMeasureDirection3And4.GetAngleInXYplane() - relativeMeasureDirection1And2.GetAngleInXYplane()));

            _measureData.VerticalAngle2InDegrees = AcCalculations2D.AdjustAngleToMinus179And180Degrees(AcCalculations2D.ConvertToDegrees(relativeMeasureDirection3And4.GetVerticalAngle()));

            // This state makes IsInFinishedState true, and with ShouldDisableActionWhenFinished
            // set, the finished flag applies.
            _measureData.State = DirectionState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.MeasureFinished);
        }

        /// <summary>
        /// Adds one StateInfo per DirectionState in step order. Each is keyed by the enum's integer
        /// value, matching DirectionMeasureData.StateNumber.
        /// </summary>
        protected override void CreateStateInfos()
        {
            // The bubble step uses the instrument picture with no marker. Only the four direction
            // steps set ImageSelectionCoordinate and ShowSelection.
            StateInfos.Add(new StateInfo()
            { 
                State = (int)DirectionState.CheckBubble,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE,
                Image = Resources.TotalStationImage,
                ShowSelection = false
            });

            StateInfos.Add(new StateInfo()
            {
                State = (int)DirectionState.Direction1,
                StateName = Resources.DIRECTION + " 1",
                LongInfo = Resources.AIM_AT_DIRECTION_TAPE + " 1",
                Image = RigImage(),
                ImageSelectionCoordinate = GetCoorinateFromDirectionState(DirectionState.Direction1),
                ShowSelection = true
            });

            StateInfos.Add(new StateInfo()
            {
                State = (int)DirectionState.Direction2,
                StateName = Resources.DIRECTION + " 2",
                LongInfo = Resources.AIM_AT_DIRECTION_TAPE + " 2",
                Image = RigImage(),
                ImageSelectionCoordinate = GetCoorinateFromDirectionState(DirectionState.Direction2),
                ShowSelection = true
            });

            StateInfos.Add(new StateInfo()
            {
                State = (int)DirectionState.Direction3,
                StateName = Resources.DIRECTION + " 3",
                LongInfo = Resources.AIM_AT_DIRECTION_TAPE + " 3",
                Image = RigImage(),
                ImageSelectionCoordinate = GetCoorinateFromDirectionState(DirectionState.Direction3),
                ShowSelection = true
            });

            StateInfos.Add(new StateInfo()
            {
                State = (int)DirectionState.Direction4,
                StateName = Resources.DIRECTION + " 4",
                LongInfo = Resources.AIM_AT_DIRECTION_TAPE + " 4",
                Image = RigImage(),
                ImageSelectionCoordinate = GetCoorinateFromDirectionState(DirectionState.Direction4),
                ShowSelection = true
            });

            // No coordinate is requested here, because the coordinate tables throw for
            // MeasureFinished.
            StateInfos.Add(new StateInfo()
            {
                State = (int)DirectionState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.MEASURE_FINISHED,
                Image = RigImage(),
                ShowSelection = false
            });
        }

        /// <summary>
        /// The first call comes from the Direction1 entry, so an unknown direction type makes
        /// CreateStateInfos throw there.
        /// </summary>
        private Bitmap RigImage()
        {
            if (_directionType == DirectionType.Simba)
            {
                return Resources.SimbaE7C_side;
            }
            else if (_directionType == DirectionType.Boltec)
            {
                return Resources.BoltecLC_side;
            }
            else
            {
                throw new ApplicationException("Unknown Direction Type");
            }
        }

        /// <summary>
        /// Branches on the same type as RigImage, so each marker table matches the picture that is
        /// shown.
        /// </summary>
        private Point GetCoorinateFromDirectionState(DirectionState state)
        {
            if(_directionType == DirectionType.Simba)
            {
                return SimbaCoordinate(state);
            }
            else if(_directionType == DirectionType.Boltec)
            {
                return BoltecCoordinate(state);
            }
            else
            {
                throw new ApplicationException("Unknown Direction Type");
            }
        }

        /// <summary>
        /// Positions on the SimbaE7C_side image for the four direction targets. CheckBubble and
        /// MeasureFinished have no entry and throw.
        /// </summary>
        private static Point SimbaCoordinate(DirectionState state)
        {
            switch (state)
            {
                case DirectionState.Direction1:
                    return new Point(295, 151);
                case DirectionState.Direction2:
                    return new Point(258, 157);
                case DirectionState.Direction3:
                    return new Point(179, 153);
                case DirectionState.Direction4:
                    return new Point(138, 146);
                default:
                    throw new ApplicationException("Unknown state");
            }
        }

        /// <summary>
        /// Positions on the BoltecLC_side image, mapped the same way. Only the four direction
        /// states have entries.
        /// </summary>
        private Point BoltecCoordinate(DirectionState state)
        {
            switch (state)
            {
                case DirectionState.Direction1:
                    return new Point(265, 199);
                case DirectionState.Direction2:
                    return new Point(234, 204);
                case DirectionState.Direction3:
                    return new Point(144, 162);
                case DirectionState.Direction4:
                    return new Point(103, 168);
                default:
                    throw new ApplicationException("Unknown state");
            }
        }
    }
}
