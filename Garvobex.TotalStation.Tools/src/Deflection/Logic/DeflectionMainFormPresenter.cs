/*
 * Connects the deflection tool's controls to a DeflectionStateHandler that owns the MeasureData
 * and the measuring work. The constructor builds the handler, subscribes to its events, wires the
 * control events and then syncs every control. Each user action goes to the handler and is
 * followed by SetControlsStateProperties. Such actions include creating a measure or series, chart
 * clicks, finishing and aborting. SetControlsStateProperties pushes MeasureData into the controls
 * and derives button state from its State. A measurement disables the main form until the handler
 * raises MeasurementCompleted. Database export, Word reports, auto-backups and the simulator and
 * fake-data helpers also run from here.
 */
using System;
using Atlas.Common.ManagerUtils;
using Atlas.Common.Threading;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.Common.MessageBoxing;
using Garvobex.TotalStation.Tools.Deflection.AutoBackup;
using Garvobex.TotalStation.Tools.Deflection.Forms;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Deflection.UserControls;
using Garvobex.TotalStation.Tools.Properties;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
	public class DeflectionMainFormPresenter
	{
		private readonly IMainForm _mainForm;

		private readonly DeflectionToolUserControl _deflectionToolUserControl;

		/// <summary>
		/// Created once during construction; every later method reaches MeasureData through it.
		/// </summary>
		private DeflectionStateHandler _stateHandler;

		private readonly IMessageBoxShower _messageBoxShower;

		private readonly ILogger _logger;

		public DeflectionMainFormPresenter(IMainForm mainForm, DeflectionToolUserControl deflectionToolUserControl, IMessageBoxShower messageBoxShower, ILogger logger)
		{
			_mainForm = mainForm;
			_deflectionToolUserControl = deflectionToolUserControl;
			_messageBoxShower = messageBoxShower;
			_logger = logger;
			// The handler must exist before SetControlsStateProperties, which reads its
			// MeasureData.
			InitStateHandler();
			InitView();
			SetControlsStateProperties();
		}

		private void InitView()
		{
			_deflectionToolUserControl.SeriesControlPanel.Initialize(this);
			_deflectionToolUserControl.MeasureControl.MeasureButtonClick += OnMeasureButtonClick;
			_deflectionToolUserControl.DeflectionChartControl.ChartClick += OnDeflectionChartControlChartClick;
			_deflectionToolUserControl.MeasureControl.SetMeasuringMessage(MeasuringMessageType.None);
		}

		private void InitStateHandler()
		{
			_stateHandler = new DeflectionStateHandler(InvokeHandlerSingleton.Instance, _mainForm.TotalStation, _logger);
			_stateHandler.MeasurementCompleted += StateHandlerMeasurementCompleted;
			_stateHandler.MeasuringMessageChanged += MeasuringMessageChanged;
		}

		private void MeasuringMessageChanged(MeasuringMessageType messageType, UserFriendlyErrorMessage userFriendlyErrorMessage)
		{
			// A null error selects the overload that shows only the message type; otherwise the
			// error is passed along too.
			if (userFriendlyErrorMessage == null)
			{
				_deflectionToolUserControl.MeasureControl.SetMeasuringMessage(messageType);
				return;
			}
			_deflectionToolUserControl.MeasureControl.SetMeasuringMessage(messageType, userFriendlyErrorMessage);
		}

		private void StateHandlerMeasurementCompleted()
		{
			// Re-enables the form disabled in OnMeasureButtonClick, then refreshes the controls
			// for the state the measurement left.
			_mainForm.Enabled = true;
			SetControlsStateProperties();
		}

		private void CreateAutoBackup()
		{
			DeflectionMeasureDataAutoBackup deflectionMeasureDataAutoBackup = new DeflectionMeasureDataAutoBackup();
			deflectionMeasureDataAutoBackup.SaveBackup(_stateHandler.MeasureData);
		}

		private void OnDeflectionChartControlChartClick(ClickablePoint clickablePoint)
		{
			_stateHandler.SetMeasurePoint(clickablePoint);
			SetControlsStateProperties();
		}

		private void OnMeasureButtonClick(object sender, EventArgs e)
		{
			// The form stays disabled during the asynchronous measurement so the user cannot start
			// other actions; StateHandlerMeasurementCompleted re-enables it.
			_mainForm.Enabled = false;
			// The simulator is seeded before the measurement starts, so it has a value ready for
			// the current point.
			AddFakeValueToSimulatorIfNeeded();
			_stateHandler.PerformMeasurementAsync();
		}

		private void AddFakeValueToSimulatorIfNeeded()
		{
			if (_mainForm.TotalStationMode == TotalStationMode.Simulator)
			{
				// Old points and angles are cleared so the simulator holds only the value added
				// for the current boom index, feed index and state.
				_mainForm.TotalStationSimulator.ClearPointsAndAngles();
				int currentBoomIndex = _stateHandler.MeasureData.CurrentBoomIndex;
				int currentFeedIndex = _stateHandler.MeasureData.CurrentFeedIndex;
				FakeValues.AddSimulatorValueBasedOnSelectedMeasure(_mainForm.TotalStationSimulator, currentBoomIndex, currentFeedIndex, _stateHandler.MeasureData.State);
			}
		}

		private void SetControlsStateProperties()
		{
			// Recomputes all control state from MeasureData, so this must run after each handler
			// call that changes the data.
			RefreshMeasureDataInControls();
			SetMeasureButtonState();
			SetExportButtonsState();
			SetSeriesButtonsState();
		}

		private void RefreshMeasureDataInControls()
		{
			_deflectionToolUserControl.SeriesControlPanel.RefreshMeasureData(_stateHandler.MeasureData);
			_deflectionToolUserControl.DeflectionChartControl.RefreshMeasureData(_stateHandler.MeasureData);
			_deflectionToolUserControl.MeasurementTableControl.RefreshMeasureData(_stateHandler.MeasureData);
		}

		private void SetMeasureButtonState()
		{
			// Measure is enabled while measuring or during the inclination check. The message is
			// cleared in all other states except MeasureMatrixEndPosition, where the last message
			// stays.
			_deflectionToolUserControl.MeasureControl.MeasureButtonEnabled = _stateHandler.MeasureData.IsInMeasuringState || _stateHandler.MeasureData.State == DeflectionState.CheckTotalStationInclination;
			if (!_stateHandler.MeasureData.IsInMeasuringState && _stateHandler.MeasureData.State != DeflectionState.CheckTotalStationInclination && _stateHandler.MeasureData.State != DeflectionState.MeasureMatrixEndPosition)
			{
				_deflectionToolUserControl.MeasureControl.SetMeasuringMessage(MeasuringMessageType.None);
			}
			// The same button reads CHECK_BUBBLE during the inclination check and MEASURE
			// otherwise.
			if (_stateHandler.MeasureData.State == DeflectionState.CheckTotalStationInclination)
			{
				_deflectionToolUserControl.MeasureControl.MeasureText = Resources.CHECK_BUBBLE;
			}
			else
			{
				_deflectionToolUserControl.MeasureControl.MeasureText = Resources.MEASURE;
			}
		}

		private void SetExportButtonsState()
		{
			// Saving is offered only between series and after at least one finished series, so it
			// is hidden while the first series is still open.
			bool visible = _stateHandler.MeasureData.State == DeflectionState.WaitingForMeasureSeries && _stateHandler.MeasureData.FinishedSeriesList.Count > 0;
			_deflectionToolUserControl.SeriesControlPanel.groupBoxSaveToDisc.Visible = visible;
		}

		private void SetSeriesButtonsState()
		{
			_deflectionToolUserControl.SeriesControlPanel.ButtonNewSeries.Visible = _stateHandler.MeasureData.State == DeflectionState.WaitingForMeasureSeries;
			// Finish shows once every value of the current series is measured; Abort shows while
			// measuring, during the inclination check and at the end position.
			_deflectionToolUserControl.SeriesControlPanel.ButtonFinishCurrentSeries.Visible = _stateHandler.MeasureData.CurrentSeries != null && _stateHandler.MeasureData.CurrentSeries.AllValuesIsMeasured;
			_deflectionToolUserControl.SeriesControlPanel.ButtonAbortCurrentSeries.Visible = (_stateHandler.MeasureData.IsInMeasuringState || _stateHandler.MeasureData.State == DeflectionState.CheckTotalStationInclination || _stateHandler.MeasureData.State == DeflectionState.MeasureMatrixEndPosition) ? true : false;
		}

		public void CreateNewMeasureSeries()
		{
			NewSeriesForm newSeriesForm = new NewSeriesForm(_stateHandler.MeasureData);
			// Cancelling the dialog creates nothing, but the controls are still refreshed below.
			if (newSeriesForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// A series whose setup matches an existing one is rejected with an error box and
				// is not created.
				if (_stateHandler.MeasureData.CheckIfMeasureSeriesSetupExists(newSeriesForm.MeasureSeries))
				{
					MessageBox.Show(Resources.SERIES_EXISTS_MESSAGE, Resources.ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
				else
				{
					_stateHandler.CreateNewMeasureSeries(newSeriesForm.MeasureSeries);
				}
			}
			SetControlsStateProperties();
		}

		public void CreateNewFakeMeasure()
		{
			InitializeNewMeasure(FakeValues.CreateFakeMeasureInfo());
		}

		public void FakeFinishCurrentSeries()
		{
			// Without measure info a fake measure is created first, so the distance check below
			// has data to read.
			if (_stateHandler.MeasureData.State == DeflectionState.WaitingForMeasureInfo)
			{
				CreateNewFakeMeasure();
			}
			// Faking needs exactly 5 boom and 5 feed distances; any other count shows a message
			// and changes nothing.
			if (_stateHandler.MeasureData.MeasureInfo.RigDistances.FeedDistances.Count != 5 || _stateHandler.MeasureData.MeasureInfo.RigDistances.BoomDistances.Count != 5)
			{
				MessageBox.Show("You can only fake the values if there are 5 boom distances and 5 feed distances. Click \"Fake new measure\" and try again.");
			}
			else
			{
				// Between series a fake series is created first; if none can be created, the
				// method returns without finishing or refreshing.
				if (_stateHandler.MeasureData.State == DeflectionState.WaitingForMeasureSeries && !CreateNewFakeMeasureSeries())
				{
					return;
				}
				_stateHandler.FakeFinishCurrentSeries();
				SetControlsStateProperties();
			}
		}

		private bool CreateNewFakeMeasureSeries()
		{
			FakeMeasureSeriesCreator fakeMeasureSeriesCreator = new FakeMeasureSeriesCreator(_stateHandler.MeasureData);
			FakeMeasureSeriesCreatorResult fakeMeasureSeriesCreatorResult = fakeMeasureSeriesCreator.Create();
			// On failure nothing is added to the handler, and returning false stops
			// FakeFinishCurrentSeries.
			if (fakeMeasureSeriesCreatorResult.Success)
			{
				_stateHandler.CreateNewMeasureSeries(fakeMeasureSeriesCreatorResult.MeasureSeries);
				return true;
			}
			MessageBox.Show("Unable to create new measure series, all series for this measure has already been created");
			return false;
		}

		public void AbortCurrentMeasureSeries()
		{
			_stateHandler.AbortCurrentMeasureSeries();
			SetControlsStateProperties();
		}

		public void FinishCurrentMeasureSeries()
		{
			// The series is finished before the backup so the saved MeasureData includes it.
			_stateHandler.FinishCurrentMeasureSeries();
			ProgressBarDialog progressBarDialog = new ProgressBarDialog();
			// An exception from the backup is caught into this flag inside the dialog delegate;
			// the flag is read only after the dialog call returns and the controls are refreshed.
			bool autoBackupResult = true;
			progressBarDialog.ShowDialogAtParentCenter(delegate
			{
				try
				{
					CreateAutoBackup();
				}
				catch (Exception)
				{
					autoBackupResult = false;
				}
			});
			SetControlsStateProperties();
			if (!autoBackupResult)
			{
				ShowAutoBackupError();
			}
		}

		private void ShowAutoBackupError()
		{
			MessageBox.Show(Resources.AUTOMATIC_BACKUP_SAVE_ERROR, Resources.AUTOMATIC_BACKUP_ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}

		public void CreateNewMeasure()
		{
			if (_stateHandler.MeasureData.State != DeflectionState.WaitingForMeasureInfo)
			{
				// This is only an information box; the flow continues to the capability check
				// whatever the answer.
				_messageBoxShower.Show(Resources.NEW_MEASURE_WARNING, Resources.INFORMATION, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			// Without the required capabilities no dialog opens, and the control shows the checker
			// result instead.
			if (CheckCapabilities())
			{
				NewMeasurementForm newMeasurementForm = new NewMeasurementForm();
				if (newMeasurementForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The dialog either restores an auto-backup MeasureData or supplies
					// MeasureInfo for a new measure; both paths refresh the controls.
					if (newMeasurementForm.LoadBackup)
					{
						LoadAutoBackup(newMeasurementForm.MeasureData);
					}
					else
					{
						InitializeNewMeasure(newMeasurementForm.MeasureInfo);
					}
				}
			}
		}

		private void LoadAutoBackup(MeasureData measureData)
		{
			_stateHandler.LoadAutoBackupMeasure(measureData);
			SetControlsStateProperties();
		}

		private void InitializeNewMeasure(MeasureInfo measureInfo)
		{
			_stateHandler.CreateNewMeasure(measureInfo);
			SetControlsStateProperties();
		}

		public void ExportDatabaseFile(string fileName)
		{
			// Builds the export chain: a file gateway with a null logger, a file creator with time
			// and checksum services, then a generator that writes MeasureData with a header of
			// application name and version.
			Atlas.Common.Io.FileGateway fileGateway = new Atlas.Common.Io.FileGateway(new Atlas.Common.Logging.NullLogger());
			Atlas.Common.Utils.TimeService timeService = new Atlas.Common.Utils.TimeService();
			DatabaseChecksumGenerator databaseChecksumGenerator = new DatabaseChecksumGenerator();
			DatabaseFileCreator databaseFileCreator = new DatabaseFileCreator(fileGateway, timeService, databaseChecksumGenerator);
			DatabaseGenerator databaseGenerator = new DatabaseGenerator(databaseFileCreator);
			FileHeader fileHeader = new FileHeader(ApplicationTypeSingleton.Instance.Name, ApplicationTypeSingleton.Instance.Version);
			databaseGenerator.ExportToFile(fileName, _stateHandler.MeasureData, fileHeader);
		}

		public void CreateWordReport(string fileName)
		{
			ProgressBarDialog progressBarDialog = new ProgressBarDialog();
			progressBarDialog.ShowDialogAtParentCenter(delegate
			{
				DeflectionReport deflectionReport = new DeflectionReport();
				// Any exception while creating the report shows an error box from inside the
				// dialog delegate and is not rethrown.
				try
				{
					deflectionReport.CreateReport(_stateHandler.MeasureData, fileName, true);
				}
				catch
				{
					MessageBox.Show(Resources.REPORT_CREATION_ERROR_MESSAGE, Resources.REPORT_CREATION_ERROR_CAPTION);
				}
			});
		}

		private bool CheckCapabilities()
		{
			DeflectionCapabilitiesChecker deflectionCapabilitiesChecker = new DeflectionCapabilitiesChecker();
			CapabilitiesResult capabilities = _mainForm.TotalStation.Capabilities;
			CapabilitiesCheckerResult capabilitiesCheckerResult = deflectionCapabilitiesChecker.HasCapabilitiesToDoMeasure(capabilities);
			// Updates the control's capability display in both cases, then returns the flag that
			// gates CreateNewMeasure.
			if (capabilitiesCheckerResult.HasCapabilities)
			{
				_deflectionToolUserControl.SetHaveCapabilities();
			}
			else
			{
				_deflectionToolUserControl.SetDoNotHaveCapabilities(capabilitiesCheckerResult);
			}
			return capabilitiesCheckerResult.HasCapabilities;
		}
	}
}
