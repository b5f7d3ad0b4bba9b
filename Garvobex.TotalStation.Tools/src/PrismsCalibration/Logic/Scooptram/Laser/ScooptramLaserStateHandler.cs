/*
 * Drives laser calibration one step per OnMeasure call, acting on the State held in the measure
 * data. The steps run in this order: attach tapes, check levelling, wheel back, wheel front, laser
 * back, laser front, then Finished. After the last point, the wheel-laser angle difference is
 * checked against 0.5 degrees. When it is out of range, the user either re-measures both laser
 * points or ends with an aborted result. CreateStateInfos registers one UI entry per state, and
 * the finished entry is kept in a field so its texts can be switched to the aborted wording.
 */
using System;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;
using StateInfo = Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic.StateInfo;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    public class ScooptramLaserStateHandler : CalibrationStateHandlerBase<ScooptramLaserMeasureData>
    {
        /// <summary>
        /// Compared with the absolute difference using '&gt;', so exactly 0.5 degrees still passes.
        /// </summary>
        private const double MaximumLaserAngleOffsetInDegrees = 0.5;
        private readonly IScooptramLaserAngleFailureForm _scooptramLaserAngleFailureForm;

        /// <summary>
        /// All four points are measured with the reflective-tape prism type.
        /// </summary>
        private readonly PrismSettings _prismSettings = new PrismSettings(BAP_PRISMTYPE.BAP_REFLECTIVE_TAPE);

        /// <summary>
        /// The same instance is added to StateInfos, so OnMeasure can relabel it after the list is
        /// built. Nothing here sets the texts back after an abort.
        /// </summary>
        private readonly StateInfo _calibrationFinishedStateInfo = new StateInfo
        {
            State = (int)ScooptramLaserState.Finished,
            StateName = Resources.CALIBRATION_FINISHED,
            LongInfo = Resources.THE_LASER_IS_NOW_CALIBRATED
        };

        public ScooptramLaserStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel,
            IScooptramLaserAngleFailureForm scooptramLaserAngleFailureForm) : base(invokeHandler, totalStation, logger, measurementModel) =>
            _scooptramLaserAngleFailureForm = scooptramLaserAngleFailureForm;

        public override bool ShouldDisableActionWhenFinished => true;

        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                // The first call only acknowledges that the tapes are attached.
                case ScooptramLaserState.AttachAllTapes:
                    _measureData.State = ScooptramLaserState.CheckTotalStation;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;

                case ScooptramLaserState.CheckTotalStation:
                    // If the instrument is not level, State stays CheckTotalStation, so the next
                    // call repeats the check.
                    if (!TotalStation.IsInclinationOk(LogMode.ExceptionHandling))
                    {
                        FireMeasuringMessageChanged(MeasuringMessageType.CustomerError, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
                        break;
                    }

                    _measureData.State = ScooptramLaserState.MeasureWheelBack;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;

                case ScooptramLaserState.MeasureWheelBack:
                {
                    // Each measuring step stores its point before advancing State. If MeasurePoint
                    // throws, State is unchanged and the same step runs again on the next call.
                    _measureData.WheelBack = TotalStation.MeasurePoint(_prismSettings);
                    _measureData.State = ScooptramLaserState.MeasureWheelFront;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;
                }

                case ScooptramLaserState.MeasureWheelFront:
                {
                    _measureData.WheelFront = TotalStation.MeasurePoint(_prismSettings);
                    _measureData.State = ScooptramLaserState.MeasureLaserBack;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;
                }

                case ScooptramLaserState.MeasureLaserBack:
                {
                    _measureData.LaserBack = TotalStation.MeasurePoint(_prismSettings);
                    _measureData.State = ScooptramLaserState.MeasureLaserFront;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;
                }

                case ScooptramLaserState.MeasureLaserFront:
                {
                    _measureData.LaserFront = TotalStation.MeasurePoint(_prismSettings);
                    double angleDifferenceBetweenWheelAndLaser = _measureData.GetAngleDifferenceBetweenWheelAndLaser();

                    // Example: a difference of 0.8 opens the dialog, while -0.3 goes straight to
                    // Finished.
                    if (Math.Abs(angleDifferenceBetweenWheelAndLaser) > MaximumLaserAngleOffsetInDegrees)
                    {
                        bool shouldRetry = false;
                        // The dialog runs through the invoke handler, and shouldRetry is read
                        // right after Invoke returns. A Yes only counts if the lambda has run by
                        // then.
                        _invokeHandler.Invoke(() => shouldRetry = _scooptramLaserAngleFailureForm.RetryTake(angleDifferenceBetweenWheelAndLaser));
                        if (!shouldRetry)
                        {
                            // No: the finished entry is relabeled as aborted, and the code falls
                            // through to Finished below.
                            _calibrationFinishedStateInfo.StateName = Resources.CALIBRATION_ABORTED;
                            _calibrationFinishedStateInfo.LongInfo = Resources.THE_LASER_WAS_NOT_SUCCESSFULLY_CALIBRATED;
                        }
                        else
                        {
                            // Yes: both laser points are measured again, while the wheel points
                            // are kept. No message is fired on this path.
                            _measureData.State = ScooptramLaserState.MeasureLaserBack;
                            break;
                        }
                    }

                    _measureData.State = ScooptramLaserState.Finished;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;
                }

                // Once finished, further calls do nothing.
                case ScooptramLaserState.Finished:
                    break;

                default:
                    throw new ApplicationException("Unknown state.");
            }
        }

        /// <summary>
        /// Entries are added in state order. The selection coordinate and diameter place a mark on
        /// the Scooptram image at the tape to aim at.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramLaserState.AttachAllTapes,
                StateName = Resources.ATTACH_REFLECTIVE_TAPE_TITLE,
                LongInfo = Resources.ATTACH_REFLECTIVE_TAPES_ON_THE_WHEEL_AND_MOUNT_THE_LASER_CALIBRATION_TOOL_ON_THE_CORRESPONDING_LASER,
                Image = Resources.Scooptram
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramLaserState.CheckTotalStation,
                StateName = Resources.SETUP_TOTAL_STATION_TITLE,
                LongInfo = Resources.POSITION_THE_TOTAL_STATION_A_FEW_METERS_AWAY_FROM_THE_MACHINE,
                Image = Resources.TotalStationImage
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramLaserState.MeasureWheelBack,
                StateName = Resources.WHEEL_ONE_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_REAR_REFLECTIVE_TAPE_ON_THE_WHEEL,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new System.Drawing.Point(318, 192)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramLaserState.MeasureWheelFront,
                StateName = Resources.WHEEL_TWO_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_FRONT_REFLECTIVE_TAPE_ON_THE_WHEEL,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new System.Drawing.Point(298, 203)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramLaserState.MeasureLaserBack,
                StateName = Resources.LASER_ONE_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_REAR_REFLECTIVE_TAPE_ON_THE_LASER,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new System.Drawing.Point(230, 100)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramLaserState.MeasureLaserFront,
                StateName = Resources.LASER_TWO_OF_TWO,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_FRONT_REFLECTIVE_TAPE_ON_THE_LASER,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new System.Drawing.Point(180, 110)
            });

            StateInfos.Add(_calibrationFinishedStateInfo);
        }

        /// <summary>
        /// This is also true after an aborted calibration, because both outcomes end in Finished.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == ScooptramLaserState.Finished;
    }
}
