/*
 * Lets the user pick a COM port in a dialog. On OK with a real change, it drops the current
 * connection, saves the new port to the settings and opens it.
 */
using Garvobex.TotalStation.Tools.Common.Dialogs;
using System.IO.Ports;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common
{
    public class ComPortPresenter
    {
        private string _originalComPort;
        private readonly TotalStationCommunicator _totalStationCommunicator;
        private readonly ToolsSettings _toolsSettings;
        private readonly IToolsSettingsRepository _toolsSettingsRepository;

        public ComPortPresenter(TotalStationCommunicator totalStationCommunicator, ToolsSettings toolsSettings, IToolsSettingsRepository toolsSettingsRepository)
        {
            _totalStationCommunicator = totalStationCommunicator;
            _toolsSettings = toolsSettings;
            _toolsSettingsRepository = toolsSettingsRepository;
        }

        public void ShowDialog()
        {
            string comPort = _toolsSettings.ComPort;
            // Remembered so that ChangeComPort can skip reconnecting when the user confirms the
            // port that was already set.
            _originalComPort = comPort;
            
            ComPortDialog comPortDialog = new ComPortDialog(comPort);
            DialogResult dialogResult = comPortDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                string newPort = comPortDialog.SelectedComPort;
                bool isSelected = comPortDialog.IsComPortSelected;

                ChangeComPort(newPort, isSelected);
            }

        }

        private void ChangeComPort(string newPort, bool isSelected)
        {
            // The comparison is ordinal and case-sensitive, so "com3" against "COM3" counts as a
            // change. The old connection is dropped before the setting is saved, and the port is
            // then reopened from the saved setting.
            if (isSelected && newPort!=_originalComPort)
            {
                _totalStationCommunicator.DoManualDisconnection();
                _toolsSettings.ComPort = newPort;
                _toolsSettingsRepository.Save(_toolsSettings);
                _totalStationCommunicator.OpenComPort(_toolsSettings.ComPort);
            }
        }
    }
}
