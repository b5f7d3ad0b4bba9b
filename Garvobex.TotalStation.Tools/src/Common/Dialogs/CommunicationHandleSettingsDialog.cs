using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Edits the passed settings in place: the radio channel, when a radio handle is present, and
    /// whether to turn handle communication on. The Changed flags tell the presenter what to send
    /// to the instrument after OK.
    /// </summary>
    public partial class CommunicationHandleSettingsDialog : Form
    {
        private readonly CommunicationHandleSettings _settings;

        public CommunicationHandleSettingsDialog(CommunicationHandleSettings settings)
        {
            _settings = settings;
            InitializeComponent();
            Text = Resources.HANDLE_COMMUNICATION;
            labelChannel.Text = Resources.CHANNEL_NUMBER + ":";
            checkBoxHandleCommunication.Text = Resources.HANDLE_COMMUNICATION;
            buttonCancel.Text = Resources.CANCEL;

            labelChannel.Enabled = _settings.HasRadioHandle;
            numericUpDownChannel.Enabled = _settings.HasRadioHandle;
            numericUpDownChannel.Value = Math.Max(numericUpDownChannel.Minimum, Math.Min(numericUpDownChannel.Maximum, _settings.SelectedRadioChannel));
            checkBoxHandleCommunication.Checked = _settings.HandleCommunicationActive;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (_settings.HasRadioHandle)
            {
                int channel = (int)numericUpDownChannel.Value;
                _settings.RadioChannelChanged = channel != _settings.SelectedRadioChannel;
                _settings.SelectedRadioChannel = channel;
            }

            _settings.HandleCommunicationChanged = checkBoxHandleCommunication.Checked != _settings.HandleCommunicationActive;
            _settings.HandleCommunicationActive = checkBoxHandleCommunication.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
