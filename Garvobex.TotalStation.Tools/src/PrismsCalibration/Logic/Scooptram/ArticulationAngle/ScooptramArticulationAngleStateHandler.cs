/*
 * Guides the Scooptram articulation angle calibration one step per OnMeasure call. A confirmation
 * step for attaching the tapes comes first, then an inclination check of the instrument. Four tape
 * measurements follow: the rear wheel's back and front tapes, then the front wheel's back and
 * front tapes. Each point is stored in _measureData before the state advances, and all four use
 * the same reflective-tape prism setting. Finalize does nothing further and counts as the finished
 * state, and ShouldDisableActionWhenFinished is reported as true.
 */
using System.Drawing;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.Properties;
using Atlas.Common.ManagerUtils;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle
{
    public class ScooptramArticulationAngleStateHandler : CalibrationStateHandlerBase<ScooptramArticulationAngleMeasureData>
    {
        /// <summary>
        /// A single tape prism setting, created once per handler and shared by all four
        /// measurements.
        /// </summary>
        private readonly PrismSettings _tapeSetting = new PrismSettings(BAP_PRISMTYPE.BAP_PRISM_TAPE);

        public ScooptramArticulationAngleStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel) : base(invokeHandler, totalStation, logger, measurementModel)
        {
        }

        public override bool ShouldDisableActionWhenFinished => true;

        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                // The instrument is not used here; the call only confirms that the tapes are
                // attached and moves on.
                case ScooptramArticulationAngleState.AttachAllTapes:
                    _measureData.State = ScooptramArticulationAngleState.CheckTotalStation;
                    FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
                    break;

                case ScooptramArticulationAngleState.CheckTotalStation:
                    // If the inclination check fails, the method returns with the state unchanged,
                    // so the user can level the instrument and try again. No tape is measured
                    // until this check passes.
                    if (!TotalStation.IsInclinationOk(LogMode.Off))
                    {
                        FireMeasuringMessageChanged(MeasuringMessageType.MeasureError, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
                        return;
                    }
                    _measureData.State = ScooptramArticulationAngleState.MeasureBackWheelBack;
                    FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
                    break;

                case ScooptramArticulationAngleState.MeasureBackWheelBack:
                    // Each measuring step stores its point before advancing, so if MeasurePoint
                    // throws, the state stays where it was and the step can be repeated.
                    _measureData.BackWheelBack = TotalStation.MeasurePoint(_tapeSetting);
                    _measureData.State = ScooptramArticulationAngleState.MeasureBackWheelFront;
                    FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
                    break;

                case ScooptramArticulationAngleState.MeasureBackWheelFront:
                    _measureData.BackWheelFront = TotalStation.MeasurePoint(_tapeSetting);
                    _measureData.State = ScooptramArticulationAngleState.MeasureFrontWheelBack;
                    FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
                    break;

                case ScooptramArticulationAngleState.MeasureFrontWheelBack:
                    _measureData.FrontWheelBack = TotalStation.MeasurePoint(_tapeSetting);
                    _measureData.State = ScooptramArticulationAngleState.MeasureFrontWheelFront;
                    FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
                    break;

                case ScooptramArticulationAngleState.MeasureFrontWheelFront:
                    _measureData.FrontWheelFront = TotalStation.MeasurePoint(_tapeSetting);
                    _measureData.State = ScooptramArticulationAngleState.Finalize;
                    FireMeasuringMessageChanged(MeasuringMessageType.SelectedState);
                    break;

                case ScooptramArticulationAngleState.Finalize:
                    // Finalize records nothing and keeps the state, so further calls have no
                    // effect.
                    break;

                default:
                    throw new System.ApplicationException("Unknown state.");
            }
        }

        /// <summary>
        /// Adds one StateInfo per state, keyed by the enum's integer value. The two setup steps
        /// show their own images. Each tape step shows Resources.Scooptram with a selection circle
        /// of diameter 30 at that step's coordinate.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.AttachAllTapes,
                StateName = Resources.ATTACH_REFLECTIVE_TAPE_TITLE,
                LongInfo = Resources.POSITION_THE_MACHINE_AS_STRAIGHT_AS_POSSIBLE_ATTACH_TWO_REFLECTIVE_TAPES_HORIZONTALLY_ON_EACH_WHEEL,
                Image = Resources.Scooptram_WithSelection
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.CheckTotalStation,
                StateName = Resources.SETUP_TOTAL_STATION_TITLE,
                LongInfo = Resources.POSITION_THE_TOTAL_STATION_A_FEW_METERS_AWAY_FROM_THE_MACHINE,
                Image = Resources.TotalStationImage
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.MeasureBackWheelBack,
                StateName = Resources.REAR_WHEEL_ONE_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_REAR_REFLECTIVE_TAPE_ON_THE_REAR_WHEEL,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(298, 203)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.MeasureBackWheelFront,
                StateName = Resources.REAR_WHEEL_TWO_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_FRONT_REFLECTIVE_TAPE_ON_THE_REAR_WHEEL,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(318, 192)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.MeasureFrontWheelBack,
                StateName = Resources.FRONT_WHEEL_ONE_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_REAR_REFLECTIVE_TAPE_ON_THE_FRONT_WHEEL,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(385, 165)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.MeasureFrontWheelFront,
                StateName = Resources.FRONT_WHEEL_TWO_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_FRONT_REFLECTIVE_TAPE_ON_THE_FRONT_WHEEL,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new Point(400, 153)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramArticulationAngleState.Finalize,
                StateName = Resources.CALIBRATION_FINISHED,
                LongInfo = Resources.THE_ARTICULATION_ANGLE_CALIBRATION_IS_NOW_COMPLETED_ENTER_THE_GIVEN_ANGLE_OFFSET_IN_THE_RCS
            });
        }

        /// <summary>
        /// Becomes true once the fourth tape is measured, since only that step moves the state to
        /// Finalize.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == ScooptramArticulationAngleState.Finalize;
    }
}
