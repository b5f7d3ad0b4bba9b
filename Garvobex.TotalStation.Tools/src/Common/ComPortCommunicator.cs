/*
 * Checks, opens and closes the total station's serial port through the main form. ComportExists
 * treats a simulated station as always present. When the requested port is missing but other ports
 * exist, it switches the stored ComPort setting to the first port found and saves it. OpenComPort
 * runs the open under the main form's progress bar and shows a localized error box if the open
 * fails.
 */
using Garvobex.TotalStation.Lib.Common;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common
{
    public class ComPortCommunicator
    {
        private readonly IMainForm _mainForm;
        private readonly ToolsSettings _toolsSettings;
        private readonly IToolsSettingsRepository _toolsSettingsRepository;

        public ComPortCommunicator(IMainForm mainForm, ToolsSettings toolsSettings, IToolsSettingsRepository toolsSettingsRepository)
        {
            _mainForm = mainForm;
            _toolsSettings = toolsSettings;
            _toolsSettingsRepository = toolsSettingsRepository;
        }

        public bool ComportExists(string portName)
        {
            if (_mainForm.TotalStationMode == TotalStationMode.Simulated)
            {
                return true;    
            }

            string[] portNames = SerialPort.GetPortNames();

            if (portNames.Length == 0)
            {
                return false;
            }

            // The match ignores case. For example, asking for "COM5" when only "COM1" and "COM3"
            // exist stores "COM1" and still returns true, so callers should read the saved setting
            // rather than reuse portName.
            if (!portNames.Any(x => x.Equals(portName, StringComparison.InvariantCultureIgnoreCase)))
            {
                SetDefaultPort(portNames);  
            }
            
            return true;
        }

        private void SetDefaultPort(IEnumerable<string> portNames)
        {
            _toolsSettings.ComPort = portNames.FirstOrDefault();
            _toolsSettingsRepository.Save(_toolsSettings);
        }

        public void OpenComPort(string portName)
        {
            bool success = true;
            // success starts true and only the action can set it false; the check below sees
            // whatever the action has assigned by the time ShowProgressBarAndDoAction returns.
            _mainForm.ShowProgressBarAndDoAction(() => success = GetOpenPortResult(portName));
            if (!success)
            {
                MessageBox.Show(
                    string.Format(Resources.FAILED_TO_OPEN_PORT_MESSAGE, portName),
                    Resources.ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Any exception from OpenPort becomes false, and its details are discarded.
        /// </summary>
        private bool GetOpenPortResult(string portName)
        {
            bool success = true;
            try
            {
                _mainForm.TotalStation.OpenPort(portName);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        public void ClosePort()
        {
            _mainForm.TotalStation.ClosePort();
        }
    }
}
