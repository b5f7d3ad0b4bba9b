/*
 * Owns the connection to the total station. SetTotalStationMode tears down any previous poller and
 * port and resets the main form and menus. It then builds a real instrument or a simulator wrapped
 * in logging, laser pointer and synchronizing layers, opens the configured COM port and starts a
 * ConnectionPoller. The poller's Connected, Disconnected and PollingInfo events then drive the
 * menu controller and the main form. TotalStation and the poller are null until
 * SetTotalStationMode first runs, so MeasureMode, IsSimulated, ClosePort and the disconnect
 * methods need that call first. On form close, the join action stops the poller and closes the
 * port.
 */
using Atlas.Common.ManagerUtils;
using Atlas.Common.Threading;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Threading;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Common;

namespace Garvobex.TotalStation.Tools.Common
{
    public class TotalStationCommunicator
    {
        private readonly IMainForm _mainForm;
        private readonly ILogger _logger;
        private readonly IGeoComHandler _geoComHandler;
        private readonly TotalStationAuthenticator _totalStationAuthenticator;
        private readonly IMenuController _menuController;
        private readonly ToolsSettings _toolsSettings;
        private readonly IToolsSettingsRepository _toolsSettingsRepository;
        private readonly ComPortCommunicator _comPortCommunicator;

        /// <summary>
        /// Replaced on every mode change; only SetTotalStationMode assigns it.
        /// </summary>
        private ConnectionPoller _connectionPoller;

        public ITotalStation TotalStation { get; private set; }

        public TotalStationMode TotalStationMode { get; private set; }

        /// <summary>
        /// Set only when a simulator is created, and left in place after switching back to Normal.
        /// </summary>
        public TotalStationSimulator TotalStationSimulator { get; private set; }

        public LaserPointerPresenter LaserPointerPresenter { get; set; }

        public MeasureMode MeasureMode
        {
            get { return TotalStation.MeasureMode; }
            set { TotalStation.MeasureMode = value; }
        }

        public bool IsSimulated
        {
            get { return TotalStation.IsSimulated; }
        }

        public TotalStationCommunicator(IMainForm mainForm, ILogger logger, IGeoComHandler geoComHandler,
            TotalStationAuthenticator totalStationAuthenticator, IMenuController menuController,
            ToolsSettings toolsSettings, IToolsSettingsRepository toolsSettingsRepository)
        {
            _mainForm = mainForm;
            _logger = logger;
            _geoComHandler = geoComHandler;
            _totalStationAuthenticator = totalStationAuthenticator;
            _menuController = menuController;
            _toolsSettings = toolsSettings;
            _toolsSettingsRepository = toolsSettingsRepository;
            LaserPointerPresenter = new LaserPointerPresenter(_mainForm, logger);

            _comPortCommunicator = new ComPortCommunicator(_mainForm, _toolsSettings, _toolsSettingsRepository);

            // Only a real Form gets the close hook, since PollingThreadFormCloser throws for
            // anything else.
            if (mainForm is Form)
            {
                PollingThreadFormCloser formCloser = new PollingThreadFormCloser();
                formCloser.SafeCloseWhenFormClosing(_mainForm, OnJoinThreads);
            }

            // None differs from both Normal and Simulated, so the first SetTotalStationMode call
            // always goes through.
            TotalStationMode = TotalStationMode.None;
        }

        public void ShowOfflineInfoIfOfflineLicenseIsUsed()
        {
            _menuController.ShowOfflineInfoIfOfflineLicenseIsUsed();
        }

        public void ToggleTotalStationMode()
        {
            // From Normal this gives Simulated; from Simulated or None it gives Normal.
            TotalStationMode newMode = TotalStationMode == TotalStationMode.Normal ? TotalStationMode.Simulated : TotalStationMode.Normal;
            SetTotalStationMode(newMode);
        }

        public void SetTotalStationMode(TotalStationMode mode)
        {
            // Setting the current mode again does nothing, so no reconnect happens.
            if (mode == TotalStationMode)
            {
                return;
            }
            TotalStationMode = mode;

            // The old poller and port are released first, before CreateTotalStation replaces
            // TotalStation.
            ReleaseCurrentConnectionPoller();

            _mainForm.ResetPollingGui();
            _menuController.AdjustMenusAccordingToRights();
            _menuController.SetDisconnected();

            CreateTotalStation(mode);

            // If the configured port is missing, a message is shown, but the poller is still
            // started.
            OpenComPort(_toolsSettings.ComPort);
            InitializeConnectionPoller();

            _mainForm.GoToDisconnectedMode();
            _mainForm.SetStartUpToolUserControl();
        }

        private void CreateTotalStation(TotalStationMode mode)
        {
            // The implementation is innermost, then logging, then the laser pointer layer, with
            // synchronization outermost, so every call through TotalStation enters the
            // synchronizing layer first.
            TotalStationSynchronized totalStation = new TotalStationSynchronized(new TotalStationSafeLaserPointer(new TotalStationLogged(CreateTotalStationImplementation(mode), _logger)));
            TotalStation = totalStation;
        }

        void OnJoinThreads()
        {
            // Runs on the closer's background thread; unsubscribing first keeps poller events from
            // reaching the form while polling stops.
            StopListeningForConnectionPollerEvents();
            _connectionPoller.StopPolling();
            ClosePort();
        }

        private void InitializeConnectionPoller()
        {
            _connectionPoller = new ConnectionPoller(TotalStation, _logger, _toolsSettings);
            // Handlers are attached before StartPolling, so events from the first poll reach them.
            _connectionPoller.Connected += OnConnectionPollerConnected;
            _connectionPoller.Disconnected += OnConnectionPollerDisconnected;
            _connectionPoller.PollingInfo += OnConnectionPollerPollingInfo;
            _connectionPoller.StartPolling();
        }

        public void StopListeningForConnectionPollerEvents()
        {
            _connectionPoller.Connected -= OnConnectionPollerConnected;
            _connectionPoller.Disconnected -= OnConnectionPollerDisconnected;
            _connectionPoller.PollingInfo -= OnConnectionPollerPollingInfo;
        }

        private void OnConnectionPollerPollingInfo(PollingInfo pollinginfo)
        {
            _mainForm.ShowPollingInfo(pollinginfo);
        }

        public void OnConnectionPollerConnected(object sender, EventArgs e)
        {
            _logger.LogSeparator();
            _logger.LogLine("Connected to TotalStation.");

            _mainForm.DisplayConnectionInitializingMessage();

            // The delay blocks whichever thread raised Connected, for either 0.5 s or 15 s.
            if (AcEnvironment.IsDeveloperMachine || TotalStationMode == TotalStationMode.Simulated)
            {
                Thread.Sleep(500); // extra pause since TotalStation is not starting using just the power supply.
            }
            else
            {
                Thread.Sleep(15000); // wait for the Leica TS to totally initialize -  root problem (other than TP issue) with Leica TS: if it gets a command too soon, it will start rebooting itself.
            }

            TotalStation.InitTotalStation();

            // Menu and laser changes go through the shared invoke handler. InitTotalStation before
            // it and HideDisconnectedMessage after it are called on the raising thread.
            InvokeHandlerSingleton.Instance.Invoke(() =>
            {
                _menuController.SetConnected(TotalStation.IsSimulated);
                LaserPointerPresenter.TurnOffOnConnect();
                LaserPlummetController laserPlummetController = new LaserPlummetController(TotalStation);
                laserPlummetController.TurnOffLaserPlummet();
            });

            _mainForm.HideDisconnectedMessage();
        }

        public void OnConnectionPollerDisconnected(object sender, EventArgs e)
        {
            _logger.LogSeparator();
            _logger.LogLine("Connection to TotalStation lost.");
            _mainForm.Disconnect();
        }

        public void DoManualDisconnection()
        {
            // The GUI switches first, then the poller is told of the manual disconnect.
            _mainForm.GoToDisconnectedMode();
            _connectionPoller.ManualDisconnect();
        }

        public void ReleaseCurrentConnectionPoller()
        {
            // On the first mode change there is no poller yet, so nothing is released.
            if (_connectionPoller == null)
            {
                return;
            }
            StopListeningForConnectionPollerEvents();
            // StopPolling runs as the progress bar's action; the old TotalStation's port is closed
            // afterward.
            _mainForm.ShowProgressBarAndDoAction(_connectionPoller.StopPolling);
            TotalStation.ClosePort();
        }

        private ITotalStation CreateTotalStationImplementation(TotalStationMode totalStationMode)
        {
            ITotalStation totalStation = null;

            _logger.LogSeparator();

            if (totalStationMode == TotalStationMode.Normal)
            {
                _logger.LogLine("Logging mode: Normal");
                totalStation = new TotalStationInstrument(_geoComHandler, _totalStationAuthenticator, _logger);
            }
            else
            {
                // Any mode other than Normal, None included, builds a simulator.
                _logger.LogLine("Logging mode: Simulated");
                TotalStationSimulator = new TotalStationSimulator();
                totalStation = TotalStationSimulator;
            }

            return totalStation;
        }

        public void OpenComPort(string portName)
        {
            // A missing port shows a message box and leaves the port closed.
            if (!_comPortCommunicator.ComportExists(portName))
            {
                MessageBox.Show(Resources.NO_COM_PORTS_MESSAGE);
                return;
            }

            _comPortCommunicator.OpenComPort(portName);
        }

        public void ClosePort()
        {
            TotalStation.ClosePort();
        }

        private void Poll()
        {
            _connectionPoller.Poll();
        }

        public void ChangeMeasureMode(ToolStripMenuItem menuItem)
        {
            // The item's Checked state picks the mode: true sets Normal and its menus, false sets
            // Training and its menus, and the poller's Poll is then called.
            if (menuItem.Checked)
            {
                MeasureMode = MeasureMode.Normal;
                _menuController.SetNormalPrecisionMeasureMode();
            }
            else
            {
                MeasureMode = MeasureMode.Training;
                _menuController.SetTrainingMeasureMode();
            }

            Poll();
        }

        public void Disconnection()
        {
            // Only the menus and the laser pointer timer are reset; the poller and port stay as
            // they are.
            _menuController.SetDisconnected();
            LaserPointerPresenter.ResetTurnOffTimerOnDisconnect();
        }
    }
}
