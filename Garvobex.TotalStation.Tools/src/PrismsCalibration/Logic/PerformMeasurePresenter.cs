/*
 * Connects the measure user control with a state handler built by ObjectFactory.Current.
 * CreateNewMeasure seeds the simulator in simulation mode, creates the handler and subscribes to
 * it, refreshes the control and checks the station's capabilities. A button click disables the
 * main form and starts the handler's asynchronous measurement. The handler's completion event
 * re-enables the form and refreshes the state list, and its error messages open a modal dialog.
 * CreateNewMeasure must run before the control raises PerformMeasure, because the handler field is
 * empty until then.
 */
using Atlas.Common.Threading;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CapabilitiesResult = Garvobex.TotalStation.Lib.GeoCom.CapabilitiesResult;
using ILogger = Garvobex.TotalStation.Lib.GeoCom.ILogger;
using UserFriendlyErrorMessage = Garvobex.TotalStation.Lib.Common.UserFriendlyErrorMessage;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic
{
    public class PerformMeasurePresenter
    {
        private readonly IMainForm _mainForm;
        private readonly PerformMeasureUserControl _performMeasureUserControl;
        private readonly TotalStationMode _totalStationMode;
        private readonly ITotalStation _totalStation;
        private readonly ILogger _logger;
        private ICalibrationStateHandler _stateHandler;
        /// <summary>
        /// Stays false until CreateNewMeasure runs, and guards every use of _stateHandler in
        /// SetControlsStateProperties.
        /// </summary>
        private bool _measureTypeIsChosen;

        public PerformMeasurePresenter(IMainForm mainForm, PerformMeasureUserControl performMeasureUserControl, ILogger logger)
        {
            _mainForm = mainForm;
            _totalStation = _mainForm.TotalStation;
            _logger = logger;
            _totalStationMode = _mainForm.TotalStationMode;
            _performMeasureUserControl = performMeasureUserControl;

            _performMeasureUserControl.PerformMeasure += _measureControl_MeasureButtonClick;

            LoadSettings();
            // Right after construction no type is chosen, so this shows an empty state and an
            // empty list.
            SetControlsStateProperties();
        }

        public void LoadSettings()
        {
            var setting = ApplicationSettings.Current;
        }

        private void _measureControl_MeasureButtonClick()
        {
            // The form stays disabled until the handler raises MeasurementCompleted.
            _mainForm.Enabled = false;
            _stateHandler.PerformMeasurementAsync();
        }

        private void OnMeasuringMessageChanged(MeasuringMessageType messageType, UserFriendlyErrorMessage message)
        {
            // Only error messages open a dialog; other message types are ignored here.
            if (messageType == MeasuringMessageType.ErrorMessage)
            {
                var displayErrorDialog = new DisplayErrorDialog(message);
                displayErrorDialog.ShowDialog();
            }
        }

        private void StateHandlerMeasurementCompleted()
        {
            _mainForm.Enabled = true;
            SetControlsStateProperties();
        }

        /// <summary>
        /// Each call replaces the state handler with a fresh one from whichever factory
        /// ObjectFactory holds at the time of the call.
        /// </summary>
        public void CreateNewMeasure(string measureTitle = "", MeasurementModel measurementModel = null)
        {
            _measureTypeIsChosen = true;

            var invokeHandler = InvokeHandlerSingleton.Instance;

            // Seeding happens before the handler is created, so the simulator already holds this
            // measure's values.
            if (_totalStationMode == TotalStationMode.Simulation)
            {
                InsertSimulationData();
            }

            _stateHandler = ObjectFactory.Current.CreateStateHandler(invokeHandler, _totalStation, _logger, measurementModel);
            _stateHandler.MeasurementCompleted += StateHandlerMeasurementCompleted;
            _stateHandler.MeasuringMessageChanged += OnMeasuringMessageChanged;
            _performMeasureUserControl.CurrentMeasureTitle = measureTitle;

            SetControlsStateProperties();
            CheckCapabilities();
        }

        private void InsertSimulationData()
        {
            var simulationCreator = ObjectFactory.Current.CreateSimulatorValuesCreator();
            var simulator = _mainForm.TotalStationSimulator;
            // Clearing first keeps values from an earlier measure out of the simulator.
            simulator.ClearPointsAndAngles();
            simulationCreator.FillSimulator(simulator);
        }

        private void CheckCapabilities()
        {
            var capabilitiesChecker = ObjectFactory.Current.CreateCapabilitiesChecker();

            // With a null checker the control's capability display is left untouched.
            if (capabilitiesChecker is NullCapabilitiesChecker)
                return;

            try
            {
                CapabilitiesResult capabilities = _mainForm.TotalStation.Capabilities;
                var capabilitiesCheckerResult = capabilitiesChecker.HasCapabilitiesToDoMeasure(capabilities);

                if (capabilitiesCheckerResult.HasCapabilities)
                {
                    _performMeasureUserControl.SetHaveCapabilities();
                }
                else
                {
                    _performMeasureUserControl.SetDoNotHaveCapabilities(capabilitiesCheckerResult);
                }
            }
            catch (Exception)
            {
                // Any exception while reading or checking capabilities is shown as missing
                // capabilities, using the base class's empty result.
                var capabilitiesCheckerResult = CapabilitiesCheckerBase.GetMissingCapabilitiesEmptyResult();
                _performMeasureUserControl.SetDoNotHaveCapabilities(capabilitiesCheckerResult);
            }
        }

        private void SetControlsStateProperties()
        {
            List<ListViewItem> states;

            if (_measureTypeIsChosen)
            {
                var currentStateInfo = _stateHandler.GetCurrentStateInfo();
                _performMeasureUserControl.DisplayStateInfo(currentStateInfo);
                // The items are built from the handler's state infos, measure data and model,
                // passing in the current state number.
                states = ObjectFactory.Current.CreateListViewItemCreator(_stateHandler.StateInfos, _stateHandler.MeasureData,
                        _stateHandler.MeasurementModel).CreateListViewItems(
                        _stateHandler.MeasureData.StateNumber);
                // The step button is disabled only when the handler is finished and also asks for
                // it; otherwise its state is left as it is.
                if (_stateHandler.IsInFinishedState && _stateHandler.ShouldDisableActionWhenFinished)
                {
                    _performMeasureUserControl.DisablePerformStepButton();
                }
            }
            else
            {
                var emptyState = new StateInfo();
                _performMeasureUserControl.DisplayStateInfo(emptyState);
                states = new List<ListViewItem>();
            }

            _performMeasureUserControl.DisplayMeasureData(states);
        }

        public void TurnOnLaserPointer()
        {
            _mainForm.TotalStationCommunicator.LaserPointerPresenter.TurnOn();
        }

        public void TurnOffLaserPointer()
        {
            _mainForm.TotalStationCommunicator.LaserPointerPresenter.TurnOff();
        }
    }
}
