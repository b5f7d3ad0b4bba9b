/*
 * Drives odometer calibration one step per OnMeasure call. The steps are: attach tape, check
 * levelling, then measure the tape's start position and read the odometer value, then the end
 * position and value after driving, then Finalize, which exports. Each position is a total-station
 * point, and each odometer value comes from a UI prompt run through the invoke handler. The start
 * and end pairs end up together in the measure data for export.
 */
using System;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;
using StateInfo = Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic.StateInfo;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer
{
    public class ScooptramOdometerStateHandler : CalibrationStateHandlerBase<ScooptramOdometerMeasureData>
    {
        private readonly IScooptramFormsInteraction _formsInteraction;

        /// <summary>
        /// Start and end positions both use the reflective-tape prism type.
        /// </summary>
        private readonly PrismSettings _tapeSetting = new PrismSettings(BAP_PRISMTYPE.BAP_REFLECTIVE_TAPE);

        public ScooptramOdometerStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel,
            IScooptramFormsInteraction formsInteraction) : base(invokeHandler, totalStation, logger, measurementModel)
        {
            _formsInteraction = formsInteraction;
        }

        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                case ScooptramOdometerState.AttachTape:
                    _measureData.State = ScooptramOdometerState.CheckTotalStation;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;

                case ScooptramOdometerState.CheckTotalStation:
                    // If the instrument is not level, State stays CheckTotalStation, so the next
                    // call repeats the check.
                    if (!TotalStation.IsInclinationOk(LogMode.ExceptionHandling))
                    {
                        FireMeasuringMessageChanged(MeasuringMessageType.CustomerError, new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
                        break;
                    }

                    _measureData.State = ScooptramOdometerState.MeasureOdometerStart;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;

                case ScooptramOdometerState.MeasureOdometerStart:
                    // The point is measured before the user is asked for the odometer value. If
                    // MeasurePoint throws, no prompt appears and State stays MeasureOdometerStart.
                    _measureData.StartPosition = TotalStation.MeasurePoint(_tapeSetting);
                    // The prompt runs through the invoke handler, and its value is stored inside
                    // the lambda before State advances.
                    _invokeHandler.Invoke(() =>
                    {
                        _measureData.RcsOdometerStartValue = _formsInteraction.GetOdometerValue();
                    });
                    _measureData.State = ScooptramOdometerState.MeasureOdometerEnd;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;

                case ScooptramOdometerState.MeasureOdometerEnd:
                    // The end step mirrors the start step: measure the point first, then prompt
                    // for the odometer value.
                    _measureData.EndPosition = TotalStation.MeasurePoint(_tapeSetting);
                    _invokeHandler.Invoke(() =>
                    {
                        _measureData.RcsOdometerEndValue = _formsInteraction.GetOdometerValue();
                    });
                    _measureData.State = ScooptramOdometerState.Finalize;
                    FireMeasuringMessageChanged(MeasuringMessageType.AllOk);
                    break;

                case ScooptramOdometerState.Finalize:
                    // ExportToFile comes from the base class. State stays Finalize, so every
                    // further call exports again.
                    ExportToFile();
                    break;

                default:
                    // Any state not handled above throws.
                    throw new ApplicationException("Unknown state.");
            }
        }

        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramOdometerState.AttachTape,
                StateName = Resources.ATTACH_REFLECTIVE_TAPE_TITLE,
                LongInfo = Resources.ATTACH_REFLECTIVE_TAPE_TO_THE_MACHINE_ENSURE_THAT_IT_IS_PLACED_ON_A_FLAT_SURFACE_VISIBLE_FROM_THE_SIDE_OF_THE_MACHINE,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new System.Drawing.Point(267, 150)
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramOdometerState.CheckTotalStation,
                StateName = Resources.SETUP_TOTAL_STATION_TITLE,
                LongInfo = Resources.POSITION_THE_TOTAL_STATION_A_FEW_METERS_AWAY_FROM_THE_MACHINE_ENSURE_THE_REFLECTIVE_TAPE_IS_VISIBLE_EVEN_IF_THE_MACHINE_IS_MOVED_FORWARD,
                Image = Resources.TotalStationImage
            });

            // The same resource is formatted with 1, 2 here and 2, 2 below to title the two
            // odometer steps.
            var odometerTestFirstString = string.Format(Resources.ODOMETER__TEST__OF__TOTAL_, 1, 2);

            StateInfos.Add(new StateInfo
            {
                State = (int)ScooptramOdometerState.MeasureOdometerStart,
                StateName = odometerTestFirstString,
                LongInfo = Resources.AIM_THE_TOTAL_STATION_AT_THE_REFLECTIVE_TAPE_GET_ODOMETER_RAW_VALUE_READING_FROM_RCS,
                Image = Resources.Scooptram,
                ImageSelectionDiameter = 30,
                ShowSelection = true,
                ImageSelectionCoordinate = new System.Drawing.Point(267, 150)
            });

            var odometerTestSecondString = string.Format(Resources.ODOMETER__TEST__OF__TOTAL_, 2, 2);

            StateInfos.Add(
                new StateInfo
                {
                    State = (int)ScooptramOdometerState.MeasureOdometerEnd,
                    StateName = odometerTestSecondString,
                    LongInfo = Resources.DRIVE_THE_MACHINE_A_FEW_METERS_FORWARD_AS_STRAIGHT_AS_POSSIBLE_AIM_THE_TOTAL_STATION_AT_THE_REFLECTION_TAP_GET_ODOMETER_RAW_VALUE_READING_FROM_RCS,
                    Image = Resources.Scooptram,
                    ImageSelectionDiameter = 30,
                    ShowSelection = true,
                    ImageSelectionCoordinate = new System.Drawing.Point(267, 150)
                });

            // The final entry has no image and carries the export button text.
            StateInfos.Add(
                new StateInfo
                {
                    State = (int)ScooptramOdometerState.Finalize,
                    StateName = Resources.CALIBRATION_FINISHED,
                    LongInfo = Resources.EXPORT_PARAMETER_FILE_AND_IMPORT_FILE_INTO_RCS,
                    ButtonText = Resources.EXPORT_WITH_ELLIPSIS
                });
        }

        /// <summary>
        /// This is true as soon as Finalize is reached, before the export has run.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == ScooptramOdometerState.Finalize;
    }
}
