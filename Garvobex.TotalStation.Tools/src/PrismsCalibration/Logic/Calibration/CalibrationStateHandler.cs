/*
 * Runs the calibration as a state machine over _measureData.State. Each OnMeasure call runs the
 * step for the current state, which may advance State, and fires a measuring message to the base
 * class. This class handles the information, initialize and inclination states and the final
 * report itself. It hands the combined, ATR and tilt states to Combined, Atr and Tilt, which are
 * built with this handler, _measureData, the total station and the forms interaction.
 * CreateStateInfos registers display texts for the states in the same order as the switch.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationStateHandler : CalibrationStateHandlerBase<CalibrationMeasureData>
    {
        private readonly Tilt _tilt;
        private readonly Combined _combined;
        private readonly Atr _atr;
        private readonly ICalibrationFormsInteraction _formsInteraction;
        private readonly LaserPlummetController _laserPlummetController;

        /// <summary>
        /// null is passed as the base's fourth argument. _measureData is read from the base after
        /// base construction, so the step objects receive whatever the base has set up there.
        /// </summary>
        public CalibrationStateHandler(IInvokeHandler invokeHandler,
            ITotalStation totalStation,
            ILogger logger,
            ICalibrationFormsInteraction formsInteraction) : base(invokeHandler, totalStation, logger, null)
        {
            _formsInteraction = formsInteraction;
            _combined = new Combined(this, _measureData, totalStation, _formsInteraction);
            _atr = new Atr(this, _measureData, totalStation, _formsInteraction);
            _tilt = new Tilt(this, _measureData, totalStation, _formsInteraction);
            // Switches the laser plummet on in SetInitialState and off once AdjustInclination
            // accepts the inclination.
            _laserPlummetController = new LaserPlummetController(totalStation);
        }

        /// <summary>
        /// Reported as false to the base, alongside IsInFinishedState below.
        /// </summary>
        public override bool ShouldDisableActionWhenFinished => false;

        /// <summary>
        /// Finished means the report state. SaveWordReport does not change State, so the handler
        /// stays finished, and a further OnMeasure builds and saves another report.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == CalibrationState.CalibrationFinishedGenerateReport;

        /// <summary>
        /// Public wrapper around the protected FireMeasuringMessageChanged. It always passes a null
        /// error message, for callers such as the step objects that hold this handler.
        /// </summary>
        public void FireMeasuringMessageChangedHelper(MeasuringMessageType messageType)
        {
            FireMeasuringMessageChanged(messageType, (UserFriendlyErrorMessage)null);
        }

        /// <summary>
        /// Any State value without a case throws ApplicationException. A new CalibrationState
        /// member needs a case here and a StateInfo in CreateStateInfos.
        /// </summary>
        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                case CalibrationState.Information:
                    EnterInformation();
                    break;
                case CalibrationState.Initialize:
                    SetInitialState();
                    break;
                case CalibrationState.AdjustInclination:
                    AdjustInclination();
                    break;
                case CalibrationState.CombinedShowInformation:
                    _combined.ShowInformation();
                    break;
                case CalibrationState.CombinedMeasureCheckFace:
                    _combined.MeasureCheckFace();
                    break;
                case CalibrationState.CombinedMeasureFace1Time1:
                    _combined.MeasureFace1Time1();
                    break;
                case CalibrationState.CombinedMeasureFace2Time1:
                    _combined.MeasureFace2Time1();
                    break;
                case CalibrationState.CombinedMeasureFace1Time2:
                    _combined.MeasureFace1Time2();
                    break;
                case CalibrationState.CombinedMeasureFace2Time2:
                    _combined.MeasureFace2Time2();
                    break;
                case CalibrationState.AtrShowInformation:
                    _atr.ShowInformation();
                    break;
                case CalibrationState.AtrMeasureFace1:
                    _atr.MeasureFace1();
                    break;
                case CalibrationState.AtrMeasureFace2:
                    _atr.MeasureFace2();
                    break;
                case CalibrationState.AtrShowResult:
                    _atr.ShowResult();
                    break;
                case CalibrationState.TiltShowInformation:
                    _tilt.ShowInformation();
                    break;
                case CalibrationState.TiltMeasureFace1Time1:
                    _tilt.MeasureFace1Time1();
                    break;
                case CalibrationState.TiltMeasureFace2Time1:
                    _tilt.MeasureFace2Time1();
                    break;
                case CalibrationState.TiltMeasureFace1Time2:
                    _tilt.MeasureFace1Time2();
                    break;
                case CalibrationState.TiltMeasureFace2Time2:
                    _tilt.MeasureFace2Time2();
                    break;
                case CalibrationState.CalibrationFinishedGenerateReport:
                    SaveWordReport();
                    break;
                default:
                    throw new ApplicationException("Unknown state.");
            }
        }

        private void EnterInformation()
        {
            CalibrationInformation info = _formsInteraction.ShowEnterInformationDialog();
            // If the dialog returns null, nothing is stored and State stays Information, but
            // GoToNextState is still fired.
            if (info != null)
            {
                // StartTime is the local clock time at which the entered information was accepted.
                _measureData.StartTime = DateTime.Now;
                _measureData.OperatorName = info.OperatorName;
                _measureData.Location = info.Location;
                _measureData.State = CalibrationState.Initialize;
            }
            FireMeasuringMessageChanged(MeasuringMessageType.GoToNextState);
        }

        private void SetInitialState()
        {
            // Configuration, name, firmware and tolerances are read before ClearMeasure;
            // instrument number and face are read after it. Keep this order when adding reads.
            _measureData.InitDeviceConfiguration = _totalStation.GetDeviceConfiguration();
            _measureData.InitInstrumentName = _totalStation.GetInstrumentName();
            _measureData.InitSoftwareVersion = _totalStation.GetFirmwareVersion();
            _measureData.InitPositioningTolerances = _totalStation.GetPositioningTolerances();
            _totalStation.ClearMeasure();
            _measureData.InitInstrumentNumber = _totalStation.GetInstrumentNumber();
            _measureData.InitFace = _totalStation.GetFace();
            // The precision and both timeout values are passed to the instrument as given, before
            // the power check.
            _totalStation.SetDoublePrecision(8);
            _totalStation.SetPositioningTimeout(40, 40);
            _measureData.InitPower = _totalStation.CheckPower(LogMode.Normal);
            // The plummet stays on through AdjustInclination until the inclination check passes.
            _laserPlummetController.TurnOnLaserPlummet();
            _measureData.State = CalibrationState.AdjustInclination;
            FireMeasuringMessageChanged(MeasuringMessageType.GoToNextState);
        }

        private void AdjustInclination()
        {
            // On failure it returns early, so State stays AdjustInclination and the plummet stays
            // on. The next OnMeasure repeats the check.
            if (!_totalStation.IsMeasuredInclinationAngleWithinAcceptance())
            {
                FireMeasuringMessageChanged(MeasuringMessageType.InformationError,
                                            new UserFriendlyErrorMessage(Properties.Resources.INCLINATION_ERROR, true));
                return;
            }
            _laserPlummetController.TurnOffLaserPlummet();
            _measureData.State = CalibrationState.CombinedShowInformation;
            FireMeasuringMessageChanged(MeasuringMessageType.GoToNextState);
        }

        private void SaveWordReport()
        {
            // Builds the report from the full measure data and hands it to the forms layer to
            // save. State is left unchanged.
            var reportCreator = new CalibrationReportGenerator();
            var document = reportCreator.CreateDocument(_measureData);
            _formsInteraction.SaveWordReport(document);
        }

        /// <summary>
        /// Each StateInfo links a CalibrationState, cast to int, to its name, long text, button
        /// text and optional image. The three opening states are added first, then Combined, Atr
        /// and Tilt add their own, and the finished state comes last. Long texts are joined with
        /// two newlines each, which leaves a blank line between parts.
        /// </summary>
        protected override void CreateStateInfos()
        {
            string nl = Environment.NewLine;
            StateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.Information,
                StateName = Properties.Resources.INFORMATION,
                LongInfo = Properties.Resources.INITIAL_CALIBRATION_INFORMATION_READ_CAREFULLY + nl + nl +
                            Properties.Resources.INITIAL_CALIBRATION_INFORMATION_TURN_AIM_AWAY + nl + nl +
                            Properties.Resources.INITIAL_CALIBRATION_INFORMATION_PARALLAX_ERROR + nl + nl +
                            Properties.Resources.ENTER_CALIBRATION_INFORMATION_INFORMATION,
                ButtonText = Properties.Resources.ENTER_INFORMATION
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.Initialize,
                StateName = Properties.Resources.INITIALIZE,
                LongInfo = Properties.Resources.INITIALIZE_INFORMATION + nl + nl + Properties.Resources.LASER_PLUMMET_WILL_BE_TURNED_ON,
                ButtonText = Properties.Resources.INITIALIZE,
                Image = Properties.Resources._2e
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.AdjustInclination,
                StateName = Properties.Resources.ADJUST_INCLINATION,
                LongInfo = Properties.Resources.ADJUST_INCLINATION_INFORMATION,
                ButtonText = Properties.Resources.CHECK_BUBBLE,
                Image = Properties.Resources._3a,
            });

            _combined.CreateStateInfos(StateInfos);
            _atr.CreateStateInfos(StateInfos);
            _tilt.CreateStateInfos(StateInfos);

            // The button text has "..." appended to the resource string.
            StateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.CalibrationFinishedGenerateReport,
                StateName = Properties.Resources.CALIBRATION_FINISHED,
                LongInfo = Properties.Resources.CALIBRATION_FINISHED_INFORMATION + nl + nl + Properties.Resources.CALIBRATION_DO_VALIDATION,
                ButtonText = Properties.Resources.GENERATE_REPORT + "..."
            });
        }
    }
}
