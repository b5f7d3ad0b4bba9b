/*
 * Runs the tool's main window: it turns menu clicks into measurements, settings dialogs and
 * total-station commands, and swaps the active tool control into the central panel. The
 * constructor builds a MeasureInitializer and a TotalStationCommunicator and hands this form to
 * both, so they can call back through the IMainForm members to show polling data, progress bars or
 * the disconnected overlay. On Load the form may ask whether to run simulated, logs start-up
 * details, and then passes the chosen mode to the communicator. Most measurement menu items go
 * through NewMeasureClick, which asks before erasing data once a measure exists, then configures
 * ObjectFactory and creates the measure. Several public methods wrap their work in Invoke so
 * non-UI threads can call them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.UserControls;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls.Simba;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Properties;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Common.UserControls;
using Garvobex.TotalStation.Tools.Deflection.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec;
using MeasureType = Garvobex.TotalStation.Tools.PrismsCalibration.Logic.MeasureType;
using Garvobex.TotalStation.Tools.Firmware.Logic;
using Garvobex.TotalStation.Licensing.LicenseSettings;
using Garvobex.TotalStation.Tools.Precision.Forms;
using Atlas.Common.Io;
using Garvobex.TotalStation.Tools.Precision.Logic;

namespace Garvobex.TotalStation.Tools.Common
{
    public partial class MainForm : Form, IMainForm
    {
        #region Fields
        private readonly ILogger _logger;
        private readonly IToolsSettingsRepository _toolsSettingsRepository;
        private readonly ToolsSettings _toolsSettings;
        /// <summary>
        /// Created in InitializeMainForm during Load, not in the constructor, so the members that
        /// use it must not run before the form has loaded.
        /// </summary>
        private DisconnectedControl _disconnectedControl;
        private readonly MeasureInitializer _measureInitializer;
        private readonly TotalStationCommunicator _totalStationCommunicator;
        /// <summary>
        /// True until the first InitNewMeasure call; while it is true, NewMeasureClick starts a
        /// measure without the erase-data confirmation.
        /// </summary>
        private bool _isFirstMeasure;
        #endregion

		/// <summary>
		/// These properties forward to the communicator, so they are usable only after the
		/// constructor has assigned it.
		/// </summary>
		public ITotalStation TotalStation => _totalStationCommunicator.TotalStation;

		public TotalStationMode TotalStationMode => _totalStationCommunicator.TotalStationMode;

        public TotalStationSimulator TotalStationSimulator => _totalStationCommunicator.TotalStationSimulator;

        public TotalStationCommunicator TotalStationCommunicator => _totalStationCommunicator;

        /// <summary>
        /// Set to true by the Shown handler and never reset here; ShowProgressBarAndDoAction reads
        /// it to choose how the progress dialog is positioned.
        /// </summary>
        public bool IsFormVisible { get; private set; }

        public MainForm(ILogger logger, IGeoComHandler geoComHandler, TotalStationAuthenticator totalStationAuthenticator,
            IToolsSettingsRepository toolsSettingsRepository, ToolsSettings toolsSettings)
        {
            _logger = logger;
            _toolsSettingsRepository = toolsSettingsRepository;
            _toolsSettings = toolsSettings;
            // Must run before SetFormTitle, because the designer code sets Text to its own
            // placeholder, which SetFormTitle then overwrites.
            InitializeComponent();

            Load += OnLoaded;

            SetFormTitle();
            _isFirstMeasure = true;

            _measureInitializer = new MeasureInitializer(this, _logger);

            var menuController = new MenuController(this);

            // Built last so that it receives a fully initialized form and a MenuController
            // wrapping this form; InitializeMainForm depends on it when Load fires later.
            _totalStationCommunicator =  new TotalStationCommunicator(this, _logger, geoComHandler, totalStationAuthenticator, menuController, _toolsSettings, _toolsSettingsRepository);
		}

        #region Private methods

        private void OnLoaded(object sender, EventArgs e)
        {
            // Real is the default. The simulation prompt appears only when development buttons are
            // enabled, and only a Yes answer switches to Simulated.
            var totalStationMode = TotalStationMode.Real;
            if (Globals.ShowDevelopmentButtons)
            {
                if (MessageBox.Show(Resources.RUN_SIMULATED + "?", Resources.SIMULATE, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    totalStationMode = TotalStationMode.Simulated;
                }
            }


            InitializeMainForm(totalStationMode);
        }

        private void InitializeMainForm(TotalStationMode totalStationMode)
        {
            // The overlay is added first so it exists before the communicator is given its mode
            // and can call back into GoToDisconnectedMode or DisplayConnectionInitializingMessage.
            AddDisconnectedControl();

            _logger.LogSectionHeader("STARTING APPLICATION");
            _logger.LogLine("Software name: " + ApplicationTypeSingleton.Instance.Name);
            _logger.LogLine("Version: " + ApplicationTypeSingleton.Instance.Version);
            _logger.LogLine("Date: " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            // Subscribed during Load; Shown fires after Load, so the handler still runs for the
            // first display.
            Shown += OnMainFormShown;

            SetLaserPointerOnMenuText();

            Icon = ApplicationTypeSingleton.Instance.Icon;
            ErrorHandler.Settings.ApplicationVersion = ApplicationTypeSingleton.Instance.Version;

            _totalStationCommunicator.ShowOfflineInfoIfOfflineLicenseIsUsed();

            // Setting the mode comes last, after logging, icon, error-handler version and the
            // offline-licence notice are all in place.
            _totalStationCommunicator.SetTotalStationMode(totalStationMode);
        }

        private void SetLaserPointerOnMenuText()
        {
            // The label joins three parts; with an OnTime of 10 it reads the TURN_ON_FOR text,
            // then 10, then the SECONDS text.
            turnOnLaserPointerToolstripMenu.Text = $"{Resources.TURN_ON_FOR} {_totalStationCommunicator.LaserPointerPresenter.OnTime} {Resources.SECONDS}";
        }

        public void ResetPollingGui()
        {
            pollingInfoControl.ResetGui();
        }

        private void SetFormTitle()
        {
            Text = ApplicationTypeSingleton.Instance.Name + " v" + ApplicationTypeSingleton.Instance.Version;
        }

        public void ShowProgressBarAndDoAction(Action action)
        {
            // Invoke runs the lambda synchronously on the UI thread, so the calling thread blocks
            // until the action and its progress dialog finish.
            Invoke(new MethodInvoker(() =>
            {
                if (IsFormVisible)
                {
                    // Once the form has been shown, the progress dialog is centred on it; before
                    // that, the standalone variant is used because there is no visible parent.
                    ProgressBarDialog.PerformWithProgressBarCenterParent(action);
                }
                else
                {
                    ProgressBarDialog.PerformWithProgressBar(action);
                }
            }));
        }

        private void AddDisconnectedControl()
        {
            _disconnectedControl = new DisconnectedControl();
            Controls.Add(_disconnectedControl);
            // Both this control and userControlPanel are docked Fill; moving it to child index 0
            // puts it at the front of the z-order, so it covers the tool panel in the area left
            // between the menu strip and the bottom panel.
            _disconnectedControl.Dock = DockStyle.Fill;
            Controls.SetChildIndex(_disconnectedControl, 0);
        }

        public void GoToDisconnectedMode()
        {
            // This goes through the shared InvokeHandlerSingleton rather than the form's own
            // Invoke. The steps are: notify the communicator, clear the polling display, set the
            // prompt text, then show the overlay.
            Atlas.Common.Threading.InvokeHandlerSingleton.Instance.Invoke(new Action(() =>
            {
                _totalStationCommunicator.Disconnection();
                pollingInfoControl.ResetGui();
                _disconnectedControl.MessageLabel.Text = $"{Resources.CONNECT_TO_THE_TOTAL_STATION}.";
                _disconnectedControl.Visible = true;
            }));
        }

        public void SetStartUpToolUserControl()
        {
            // The start-up control is handed to MeasureInitializer, which sets it up just like the
            // controls for real measures.
            var startUpToolUserControl = new PerformMeasureUserControl(this, _logger);
            _measureInitializer.InitUserControl(startUpToolUserControl);
        }

        public void UseThisControl(IToolUserControl userControl)
        {
            // Clearing first keeps at most one tool control in the panel; the cast means the
            // control must be a UserControl to appear.
            userControlPanel.Controls.Clear();
            userControlPanel.Controls.Add(userControl as UserControl);
        }

        public void AdjustWindowSizeToControl(IToolUserControl userControl)
        {
            // Difference between the window and the panel, that is menu, bottom panel and borders.
            // With a 1230x736 window and a 1212x579 panel, the diffs are 157 and 18. A control
            // minimum of 800x500 then gives MinimumSize 818x657, and a 1000x600 control gives a
            // 1018x757 window.
            int verticalDiff = Height - userControlPanel.Height;
            int horizontalDiff = Width - userControlPanel.Width;
            Size minSizeToUse = new Size(userControl.MinimumInForParentForm.Width + horizontalDiff,
                userControl.MinimumInForParentForm.Height + verticalDiff);
            // MinimumSize is assigned before Height and Width so that an older, larger minimum
            // cannot stop the window from shrinking to the new control.
            MinimumSize = minSizeToUse;
            Height = (userControl as UserControl).Height + verticalDiff;
            Width = (userControl as UserControl).Width + horizontalDiff;
        }

        

        #region Event handlers file menu

        private void OnFileMenuOpening(object sender, EventArgs e)
        {
            // Re-evaluated each time the File menu opens, so the view-log entry and its separator
            // follow the current development-buttons flag.
            viewLogSeparator.Visible = Globals.ShowDevelopmentButtons;
            viewLogToolStripMenuItem.Visible = Globals.ShowDevelopmentButtons;
        }

        #region Form
        private void OnMainFormShown(object sender, EventArgs e)
        {
            IsFormVisible = true;
        }
        #endregion

        #region Help
        private void OnManualMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // Process.Start on a file name opens it with the associated viewer; any failure is
                // logged and reported, and the application keeps running.
                System.Diagnostics.Process.Start(PathSingleton.ManualFileName);
            }
            catch (Exception exc)
            {
                ErrorHandler.LogError(exc);
                MessageBox.Show(Resources.ERROR_OPENING_MANUAL_MAKE_SURE_YOU_HAVE_A_PDF_READER_INSTALLED, Resources.ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Total station
        private void OnTotalStationStatusMenuItemClick(object sender, EventArgs e)
        {
            // Status is read from the current TotalStation first and then shown in a modal dialog.
            var totalStationStatus = new TotalStationToolbox(TotalStation, _logger).GetTotalStationStatus();
            TotalStationStatusDialog totalStationStatusDialog = new TotalStationStatusDialog();
            totalStationStatusDialog.ShowDialog(totalStationStatus);
        }
        private void OnTotalStationUpgradeFirmwareMenuItemClick(object sender, EventArgs e)
        {
            var controller = new UpgradeFirmwareController(TotalStation, _logger);
            controller.Execute();
        }
        #endregion
        #endregion

        #region Events View log menu
        private void OnViewLogMenuItemClick(object sender, EventArgs e)
        {
            ViewLogDialog viewLogDialog = new ViewLogDialog();
            // The dialog shows the logger's accumulated Log contents.
            viewLogDialog.ShowDialog(_logger.Log);
        }
        #endregion

        #region Events Language menu
        private void OnChooseLanguageMenuItemClick(object sender, EventArgs e)
        {
            var selectLanguageDialog = new SelectLanguageDialog();
            selectLanguageDialog.ShowDialog();
        }

        #endregion

        #region IMainForm implementation

        public void DisplayConnectionInitializingMessage()
        {
            // Invoke blocks the caller until the label has been updated on the UI thread.
            Invoke(new MethodInvoker(() =>
            {
                _disconnectedControl.MessageLabel.Text = Resources.CONNECTED_INITIALIZING + "...";
            }));
        }

        public void HideDisconnectedMessage()
        {
            Invoke(new MethodInvoker(() =>
            {
                _disconnectedControl.Visible = false;
            }));
        }

        public void ShowPollingInfo(PollingInfo pollingInfo)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Called with each polling result; marshalled to the UI thread because the control
                // may only be touched there.
                pollingInfoControl.UpdateGui(pollingInfo);
            }));
        }

        public void Disconnect()
        {
            // Marshals to the UI thread first; GoToDisconnectedMode then dispatches again through
            // InvokeHandlerSingleton.
            Invoke(new MethodInvoker(GoToDisconnectedMode));
        }

        #endregion

        #endregion

        #region Click handlers

        #region Help
        private void OnAboutMenuItemClick(object sender, EventArgs e)
        {
            AboutDialog aboutDialog = new AboutDialog(ApplicationTypeSingleton.Instance.Name, ApplicationTypeSingleton.Instance.Version, ApplicationTypeSingleton.Instance.FileVersionNumber);
            aboutDialog.ShowDialog();
        }
        #endregion
        #region Settings
        private void OnComPortClick(object sender, EventArgs e)
        {
            // The presenter receives the settings object and its repository so that a chosen port
            // can be applied to the communicator and persisted.
            var comPortPresenter = new ComPortPresenter(_totalStationCommunicator, _toolsSettings, _toolsSettingsRepository);
            comPortPresenter.ShowDialog();
        }
        #endregion
        #region Total station
        private void OnTurnOnLaserPointerClick(object sender, EventArgs e)
        {
            _totalStationCommunicator.LaserPointerPresenter.TurnOn();
        }

        private void OnTurnOffLaserPointerClick(object sender, EventArgs e)
        {
            _totalStationCommunicator.LaserPointerPresenter.TurnOff();
        }
        #endregion
        #endregion

        #region Menu item events
        #region File

        private void OnExitClick(object sender, EventArgs e)
        {
            Close();
        }

        private void On3BoomsMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.Boomer);
        }

        private void On1Or2BoomsMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.Boomer3Prisms);
        }

        private void On3BoomsFaroMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.BoomerFaro3Prisms3Booms);
        }

        private void On1or2BoomsFaroMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.BoomerFaro3Prisms);
        }

        private void OnRigLaserMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.RigLaser);
        }

        private void OnDeflectionMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.Deflection);
        }

        private void OnPrecisionMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.Precision);
        }

        private void OnSimbaCabletecMeasureClick(object sender, EventArgs e)
        {
            // Simba/Cabletec prism and Boltec 3D-adjusted measurements both go through the same
            // wizard path.
            ShowCabletecBoltecSimba3DAdjustedMeasurement();
        }

        private void OnBoltecMeasureWith3DAdjustmentClicked(object sender, EventArgs e)
        {
            ShowCabletecBoltecSimba3DAdjustedMeasurement();
		}

        private void OnBoltecMeasureWithHeightAdjustmentClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.Boltec);
        }

		private void ShowCabletecBoltecSimba3DAdjustedMeasurement()
        {
			// The wizard starts from the most recently used model storage path and fills this
			// reference object with the model the user picks.
			var measurementModelReference = new MeasurementModelReference()
			{
                StoragePath = ApplicationSettings.Current.BoltecCabletecSimba.MostRecentlyUsedMeasurementModelStoragePath
            };
			var gatherMeasurementParametersWizard = new GatherMeasurementParametersWizard(new BoltecCabletecSimbaMeasurementModelRepository(ApplicationSettings.Current.BoltecCabletecSimba), measurementModelReference);
			// Only OK starts a measure; cancelling leaves the current measure and its data
			// untouched. The erase confirmation in NewMeasureClick appears only after the wizard.
			if (DialogResult.OK == gatherMeasurementParametersWizard.ShowDialog(this))
			{
				NewMeasureClick(MeasureType.BoltecCabletecSimba, measurementModelReference.Model);
			}
		}

        private void OnSimbaDirectionMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.CabletecSimbaDirection);
        }

        private void OnBoltecDirectionMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.BoltecDirection);
        }

        private void OnScaletecMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.Scaletec);
        }

        private void OnTotalStationValidationMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.TotalStationValidation);
        }

        private void OnTotalStationCalibrationClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.TotalStationCalibration);
        }

        private void OnDemoFixpointMeasureClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.DemoFixpoint);
        }


        /// <summary>
        /// With no measure yet, it starts at once; later, a Cancel in the erase-data confirmation
        /// stops it. Example: the first click runs InitNewMeasure, which clears _isFirstMeasure, so
        /// a second click asks first.
        /// </summary>
        private void NewMeasureClick(MeasureType measureType, MeasurementModel measurementModel = null)
        {
            var continueMeasure = DialogResult.OK;

            if(!_isFirstMeasure)
            {
                continueMeasure = AskForErasingOfMeasureData();
            }

            if(continueMeasure == DialogResult.OK)
            {
                InitNewMeasure(measureType, false, measurementModel);
            }            
        }

        private void OnSetMeasureMode(object sender, EventArgs e)
        {
            // The clicked menu item is passed on so the communicator can apply the mode it
            // represents.
            var toolStripMenuItem = (ToolStripMenuItem)sender;
            // This path uses its own question instead of the erase-data confirmation, and it also
            // starts a new measure.
            if (AskIfChangeMeasureMode())
            {
                _totalStationCommunicator.ChangeMeasureMode(toolStripMenuItem);
                var measureTypeSelector = new MeasureTypeSelector();
                // The current measure type is checked against the new mode, and the selector
                // returns a type that is available in that mode.
                MeasureType measureType = measureTypeSelector.GetAvailableMeasureType(ObjectFactory.MeasureType, _totalStationCommunicator.MeasureMode);
                InitNewMeasure(measureType, false);
            }
        }

        private void InitNewMeasure(MeasureType measureType, bool enableExtraMeasures = false, MeasurementModel measurementModel = null)
        {
            // ObjectFactory has to be configured before CreateNewMeasure builds the measure. Every
            // caller shown here passes false for enableExtraMeasures.
            ObjectFactory.SetMeasureType(measureType, enableExtraMeasures, _totalStationCommunicator.MeasureMode);
            // Cleared here, not in NewMeasureClick, so a measure started through OnSetMeasureMode
            // also makes later menu starts ask before erasing data.
            _isFirstMeasure = false;

            _measureInitializer.CreateNewMeasure(measureType, measurementModel);
        }

        private bool AskIfChangeMeasureMode()
        {
            return MessageBox.Show(Resources.SHOULD_CHANGE_MEASURE_MODE_MSG, Resources.SHOULD_CHANGE_MEASURE_MODE_CAPTION, MessageBoxButtons.OKCancel) == DialogResult.OK;
        }

        private static DialogResult AskForErasingOfMeasureData()
        {
            return MessageBox.Show(Resources.ERASE_DATA_WARNING, Resources.CONFIRM,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        #endregion
        #region Total station
        
        private void OnSimulatedModeClick(object sender, EventArgs e)
        {
            // Each click switches between real and simulated mode; the communicator holds the
            // current mode.
            _totalStationCommunicator.ToggleTotalStationMode();
        }

        private void OnRadioSettingsClick(object sender, EventArgs e)
        {
            var presenter = new CommunicationHandleSettingsPresenter(this, _totalStationCommunicator);
            presenter.ShowDialog();
        }

        #endregion
        #region Settings

        private void OnPrismSettingsClick(object sender, EventArgs e)
        {
            var prismSettingsForm = new PrismSettingsForm();
            // Initialize runs before ShowDialog so the form is populated before it appears.
            prismSettingsForm.Initialize();
            prismSettingsForm.ShowDialog();
        }

        private void OnLicenseInformationClick(object sender, EventArgs e)
        {
            ShowLicenseInformationDialog();
        }

        /// <summary>
        /// Public so that code outside this form can open the licence dialog too.
        /// </summary>
        public void ShowLicenseInformationDialog()
        {
            var dialog = new LicenseInfoDialog(_totalStationCommunicator);
            dialog.ShowDialog();
        }

        private void OnLicenseServerSettingsClick(object sender, EventArgs e)
        {
            ShowLicenseKeyDialog();
        }

        public void ShowLicenseKeyDialog()
        {
            var presenter = new LicenseSettingsPresenterWinForms(new LicenseSettingsView(), new LicenseSettingsViewModel());
            // The presenter is loaded with the settings of the shared licence handler before the
            // dialog is shown as a child of this form.
            presenter.Initialize(Lib.Common.ServiceToolsLicenseHandler.Instance.LicenseHandler.Settings);
            presenter.ShowDialog(this);
        }

        private void OnDeflectionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var deflectionSettingsForm = new DeflectionSettingsForm();
            deflectionSettingsForm.ShowDialog();
        }

        private void PrecisionMenuToolStripMenuItemClicked(object sender, EventArgs e)
        {
            var precisionSettingsForm = new PrecisionSettingsForm();
            precisionSettingsForm.ShowDialog();
        }

        private void PrecisionMenuOpenBackupToolStripMenuItemClicked(object sender, EventArgs e)
        {
            // The backup creator makes the folder if needed and returns its path; Process.Start
            // then opens that folder in the shell.
            var precisionBackupLogic = new PrecisionBackupCreator(new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())));
            try
            {
                System.Diagnostics.Process.Start($@"{precisionBackupLogic.CreateBackupFolderIfNecessaryAndReturnIt()}");
            }
            catch
            {
                OpenPrecisionBackupFolderErrorMessage();
            }
        }

        private void OpenPrecisionBackupFolderErrorMessage()
        {
            MessageBox.Show(Resources.ERROR_OPENING_BACKUP_FOLDER, Resources.ERROR, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
        #endregion

        #region Scooptram

        private void OnScooptramArticulatonAngleMenuClick(object sender, EventArgs e)
        {
            // Scooptram measurements follow the same NewMeasureClick route as the other measure
            // types, erase confirmation included.
            NewMeasureClick(MeasureType.ScooptramArticulationAngle);
        }

        private void OnScooptramOdometerMenuClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.ScooptramOdometer);
        }

        private void OnScooptramLaserMenuClick(object sender, EventArgs e)
        {
            NewMeasureClick(MeasureType.ScooptramLaser);
        }

        #endregion

        #endregion
    }
}
