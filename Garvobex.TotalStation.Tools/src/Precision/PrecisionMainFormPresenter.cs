/*
 * Connects the precision tool's user control to a PrecisionStateHandler and the MeasureData it
 * owns. The constructor hands that one MeasureData to every child control and redraws button state
 * whenever it changes. A measure click disables the control, optionally fills the simulator with
 * fake points, and starts an asynchronous measurement. MeasurementCompleted re-enables the control
 * and refreshes the state. New measures pass a capability check and a dialog before reaching the
 * state handler. Finishing a series also prunes old backups and writes a new one behind a progress
 * bar, and only a failed write is reported.
 */
using System;
using System.Windows.Forms;
using Atlas.Common.Io;
using Atlas.Common.ManagerUtils;
using Atlas.Common.Threading;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Common.MessageBoxing;
using Garvobex.TotalStation.Tools.Precision.Forms;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Precision.UserControls;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Precision
{
	/// <summary>
	/// Handles different events to MainFormPresenter
	/// </summary>
	public class PrecisionMainFormPresenter
	{
		private readonly PrecisionToolUserControl _userControl;
		private readonly IMainForm _mainForm;
		private readonly PrecisionStateHandler _stateHandler;
		private readonly ITotalStation _totalStation;
		private readonly ILogger _logger;

		public PrecisionMainFormPresenter( PrecisionToolUserControl userControl, IMainForm mainForm, IMessageBoxShower messageBoxShower, ILogger logger )
		{
			_userControl = userControl;
			_mainForm = mainForm;
			_totalStation = _mainForm.TotalStation;
			// The same MeasureData instance is given to every control below, so a change made
			// through one is visible to all of them.
			IInvokeHandler invokeHandler = InvokeHandlerSingleton.Instance;

			_logger = logger;

			// Create new state handler with measure data.
			_stateHandler = new PrecisionStateHandler( invokeHandler, _totalStation, _logger );

			_userControl.DrillPlanControl.SetMeasureData( _stateHandler.MeasureData );
			_userControl.DeviationBoardControl.SetMeasureData( _stateHandler.MeasureData );

			_userControl.SeriesControlPanel.Initialize( _stateHandler.MeasureData, this );
			_userControl.PrecisionHoleListWithSelectedHoleControl.Initialize( _stateHandler.MeasureData );

			_userControl.SelectHoleControl.SetMeasureData( _stateHandler.MeasureData );
			_userControl.MeasureControl.MeasureButtonClick += OnMeasureControlMeasureButtonClick;

			// This must be attached before the FireChanged call below, otherwise the initial
			// refresh would reach no handler.
			_stateHandler.MeasureData.Changed += OnMeasureDataChanged;

			//Make sure that the state is set correctly.
			_stateHandler.MeasureData.FireChanged();

			_stateHandler.NavigationWasSuccessful += OnNavigationWasSuccessful;

			_stateHandler.MeasurementCompleted += StateHandlerMeasurementCompleted;
			_stateHandler.MeasuringMessageChanged += MeasuringMessageChanged;
		}

		private void MeasuringMessageChanged( MeasuringMessageType messageType, UserFriendlyErrorMessage userFriendlyErrorMessage )
		{
			// A null error message selects the overload that shows only the message type.
			if ( userFriendlyErrorMessage == null )
			{
				_userControl.MeasureControl.SetMeasuringMessage( messageType );
			}
			else
			{
				_userControl.MeasureControl.SetMeasuringMessage( messageType, userFriendlyErrorMessage );
			}
		}

		private void OnMeasureDataChanged( object sender, EventArgs e )
		{
			SetControlsStateProperties();
		}

		private void OnMeasureControlMeasureButtonClick( object sender, EventArgs e )
		{
			// StateHandlerMeasurementCompleted is the only place that turns the control back on.
			_userControl.Enabled = false;
			// Simulator values are queued before the asynchronous measurement starts, so they are
			// already there when it runs.
			AddSimulatorValuesIfNeeded();
			_stateHandler.PerformMeasurementAsync();
		}

		private void AddSimulatorValuesIfNeeded()
		{
			if ( _mainForm.TotalStationMode == TotalStationMode.Simulator )
			{
				if ( _stateHandler.MeasureData.State == PrecisionState.DeviationMeasure )
				{
					// Clearing first stops points left over from an earlier measurement from being
					// consumed for this hole.
					_mainForm.TotalStationSimulator.MeasurePointsQueue.Clear();
					FakeValues.FillTotalStationSimulatorDeviationHole( _mainForm.TotalStationSimulator, _stateHandler.MeasureData );
				}
				else if ( _stateHandler.MeasureData.State == PrecisionState.CheckBubble )
				{
					_mainForm.TotalStationSimulator.ClearPointsAndAngles();
					FakeValues.FillTotalStationSimulatorNavigationHoles( _mainForm.TotalStationSimulator );
				}
			}
		}

		private void StateHandlerMeasurementCompleted()
		{
			_userControl.Enabled = true;
			_stateHandler.MeasureData.FireChanged();
		}

		private void OnNavigationWasSuccessful()
		{
			// After the message is acknowledged, the user goes straight to the new-series dialog.
			MessageBox.Show( Resources.MSG_NAVIGATION_SUCCESSFUL );
			_userControl.ShowNewSeriesDialog();
		}

		/// <summary>
		/// Creates a new measure series from the input values provided by the user
		/// </summary>
		/// <param name="measureSeries">A constructed measure series</param>
		public void CreateNewMeasureSeries( MeasureSeries measureSeries )
		{
			_stateHandler.CreateNewMeasureSeries( measureSeries );
		}

		public void CreateNewMeasure( MeasureInfo measureInfo )
		{
			_stateHandler.CreateNewMeasure( measureInfo );
		}

		public void FakeNewMeasure()
		{
			var measureInfo = FakeValues.CreateFakeMeasureInfo();
			CreateNewMeasure( measureInfo );
		}

		public void FakeNewMeasureSeries()
		{
			// Creates fake measure info first when none exists, so the navigation check below has
			// a measure to look at.
			if ( _stateHandler.MeasureData.MeasureInfo == null )
			{
				FakeNewMeasure();
			}

			// Without navigation, the method only shows the message and no series is created.
			if ( !_stateHandler.IsNavigated )
			{
				MessageBox.Show( "You need to navigate before creating a fake serie." );
				return;
			}

			var measureSeries = new MeasureSeries
			{
				BoomIndex = 0,
				RhsUsage = RhsUsage.None
			};

			CreateNewMeasureSeries( measureSeries );
		}

		public void FinishCurrentMeasureSeries()
		{
			// The flag is written inside the progress-bar action and read after it, which is why
			// it lives outside the lambda.
			bool backupResult = false;
			// The series is finished first, and the backup then reads the updated MeasureData.
			_stateHandler.FinishCurrentMeasureSeries();
			var fileGateway = new FileGateway( new ErrorLoggerAdapter( new ErrorLogger() ) );
			PrecisionBackupCreator backupCreator = new PrecisionBackupCreator( fileGateway );
			// Old backups are deleted first, and only the outcome of creating the new backup
			// decides whether an error is shown.
			ProgressBarDialog.PerformWithProgressBarCenterParent( () =>
			{
				DeleteOldBackupsAndIgnoreErrors( backupCreator );
				backupResult = CreateBackup( backupCreator );
			} );

			if ( !backupResult )
			{
				ShowBackupError();
			}
		}

		private void DeleteOldBackupsAndIgnoreErrors( PrecisionBackupCreator backupCreator )
		{
			// Any failure while pruning is swallowed. It neither stops the new backup nor shows a
			// message.
			try
			{
				backupCreator.DeleteOldBackups();
			}
			catch ( Exception )
			{
			}
		}

		private bool CreateBackup( PrecisionBackupCreator backupCreator )
		{
			// Any exception from creating the folder or the report yields false, which leads to
			// the error box.
			try
			{
				backupCreator.CreateBackup( _stateHandler.MeasureData );
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}

		private void ShowBackupError()
		{
			MessageBox.Show( Resources.ERROR_CREATING_BACKUP, Resources.BACKUP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		public void AbortCurrentMeasureSeries()
		{
			_stateHandler.AbortCurrentMeasureSeries();
		}

		private void SetControlsStateProperties()
		{
			// The button is enabled only in a measuring state. In DeviationMeasure it also needs a
			// selected hole, so a deviation measure with no hole chosen leaves it disabled.
			_userControl.MeasureControl.MeasureButtonEnabled = _stateHandler.MeasureData.IsInMeasuringState && (_stateHandler.MeasureData.State != PrecisionState.DeviationMeasure || (_stateHandler.MeasureData.State == PrecisionState.DeviationMeasure && _stateHandler.MeasureData.SelectedHoleNumber.HasValue));

			switch ( _stateHandler.MeasureData.State )
			{
				case PrecisionState.CheckBubble:
					_userControl.MeasureControl.MeasureText = Resources.CHECK_BUBBLE;
					break;
				case PrecisionState.NavigateRearLaser:
					_userControl.MeasureControl.MeasureText = Resources.MEASURE_LASER_PRISM_AT_RIG;
					break;
				case PrecisionState.NavigateFrontLaser:
					_userControl.MeasureControl.MeasureText = Resources.MEASURE_LASER_PRISM_AT_WALL;
					break;
				case PrecisionState.NavigateDepth:
					_userControl.MeasureControl.MeasureText = Resources.MEASURE_PRISM_AT_BOOM;
					break;
				default:
					_userControl.MeasureControl.MeasureText = Resources.MEASURE;
					break;
			}

			// The report button needs WaitingForMeasureSeries and at least one finished series.
			// Zero finished series hides it.
			var enableCreateReport = _stateHandler.MeasureData.State == PrecisionState.WaitingForMeasureSeries && _stateHandler.MeasureData.FinishedSeriesList.Count > 0;
			_userControl.SeriesControlPanel.ButtonCreateReport.Visible = enableCreateReport;
			_userControl.SeriesControlPanel.ButtonNewSeries.Visible = _stateHandler.MeasureData.State == PrecisionState.WaitingForMeasureSeries;
			// This follows the presence of a current series, regardless of the state value.
			_userControl.SeriesControlPanel.ButtonFinishCurrentSeries.Visible = _stateHandler.MeasureData.CurrentMeasureSeries != null;
			_userControl.SeriesControlPanel.ButtonAbortCurrentSeries.Visible = (_stateHandler.MeasureData.State == PrecisionState.DeviationMeasure);
		}

		public void CreateNewMeasure()
		{
			// The warning is informational only, and the method continues after it.
			if ( _stateHandler.MeasureData.State != PrecisionState.CheckBubble )
			{
				MessageBox.Show( Resources.NEW_MEASURE_WARNING, Resources.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}

			// When a capability is missing, the control shows what is absent and no dialog opens.
			var result = CheckCapabilities();
			if (result.HasCapabilities)
			{
			    _userControl.SetHaveCapabilities();
			}
			else
			{
			    _userControl.SetDoNotHaveCapabilities(result);
			    return;
			}

			var newMeasurementForm = new NewMeasurementForm();
			// Cancelling the dialog leaves the current measure untouched.
			if ( newMeasurementForm.ShowDialog() == DialogResult.OK )
			{
				CreateNewMeasure( newMeasurementForm.MeasureInfo );
			}
		}

		private CapabilitiesCheckerResult CheckCapabilities()
		{
		    var capabilitiesChecker = new PrecisionCapabilitiesChecker();
		    CapabilitiesResult capabilities = _mainForm.TotalStation.Capabilities;
		    CapabilitiesCheckerResult result = capabilitiesChecker.HasCapabilitiesToDoMeasure(capabilities);
		    return result;
		}
	}
}
