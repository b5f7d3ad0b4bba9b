/*
 * Shows a status snapshot as two-column name/value rows and can write it to a text file.
 * ShowDialog(status) stores the snapshot in _totalStationStatus, fills the list, then blocks until
 * the window closes. OnSaveClick reads that same field, so the dialog must be opened through this
 * overload for the report to have data.
 */
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Properties;
using LibResources = Garvobex.TotalStation.Lib.Properties.Resources;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Shows one status snapshot of the total station, with the same lines as its text report,
    /// and can save that report.
    /// </summary>
    public partial class TotalStationStatusDialog : Form
    {
        /// <summary>
        /// Set only by ShowDialog(TotalStationStatus).
        /// </summary>
        private TotalStationStatus _totalStationStatus;

        public TotalStationStatusDialog()
        {
            InitializeComponent();
            Text = Resources.TOTAL_STATION_STATUS;
            buttonSave.Text = Resources.SAVE_TO_DISC + "...";
            buttonClose.Text = Resources.CLOSE;
        }

        public DialogResult ShowDialog(TotalStationStatus totalStationStatus)
        {
            _totalStationStatus = totalStationStatus;
            FillList();
            return ShowDialog();
        }

        private void FillList()
        {
            // Clearing first keeps rows from doubling if the same dialog is shown again.
            listViewStatus.Items.Clear();
            AddRow(Resources.INSTRUMENT_NAME, _totalStationStatus.InstrumentName);
            AddRow(Resources.SERIAL_NUMBER, _totalStationStatus.InstrumentNumber.ToString());
            AddRow(Resources.SOFTWARE_VERSION, _totalStationStatus.FirmwareVersion.VersionText);
            AddRow(LibResources.GEOCOM_VERSION, _totalStationStatus.GeoComVersion.VersionText);
            // "#0.0" gives one decimal and at least one integer digit, e.g. 23.456 gives "23.5° C"
            // and 0.04 gives "0.0° C"; the decimal separator follows the current culture.
            AddRow(LibResources.INTERNAL_TEMPERATURE, _totalStationStatus.InternalTemperature.ToString("#0.0") + "° C");
            AddRow(Resources.CHANNEL_NUMBER, _totalStationStatus.Channel.NumberString);
            AddRow(Resources.CHANNEL_MODE, _totalStationStatus.Channel.ChannelModeText);
            AddRow(LibResources.GEOCOM_ROBOTIC_LICENSE, _totalStationStatus.HasGeoComRoboticLicense ? Resources.YES : Resources.NO);
            // Capacity is shown as a plain number with a percent sign, e.g. 87 becomes "87%".
            AddRow(LibResources.BATTERY_STATUS, _totalStationStatus.Battery.Capacity + "%");
            AddRow(LibResources.INSTRUMENT_CLASS, _totalStationStatus.DeviceConfiguration.DeviceClass.Description);
            // One extra row per device type follows the fixed rows, so the row count depends on
            // the instrument.
            foreach (DeviceType deviceType in _totalStationStatus.DeviceConfiguration.DeviceTypes)
            {
                AddRow(deviceType.Description, deviceType.Available ? Resources.YES : Resources.NO);
            }
        }

        private void AddRow(string name, string value)
        {
            // The first string fills the name column and the second the value column.
            listViewStatus.Items.Add(new ListViewItem(new[] { name, value }));
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.FileName = "TotalStationStatus.txt";
                saveFileDialog.Filter = $"Text files (*.txt)|*.txt|{Resources.ALL_FILES} (*.*)|*.*";
                // Cancelling the file dialog writes nothing.
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    // The report ends with the application name and version, as in the title bar.
                    _totalStationStatus.GenerateTextReport(saveFileDialog.FileName,
                        ApplicationTypeSingleton.Instance.Name + " v" + ApplicationTypeSingleton.Instance.Version);
                }
                catch (Exception exception)
                {
                    // Any failure while writing is shown as an error message and the status dialog
                    // stays open.
                    MessageBox.Show(exception.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
