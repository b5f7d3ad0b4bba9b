/*
 * Lets the user choose a serial port from a drop-down list of this computer's port names. The
 * caller reads SelectedComPort and IsComPortSelected after the dialog closes.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Lists the serial ports of this computer in natural order (COM2 before COM10) with the
    /// current port preselected.
    /// </summary>
    public partial class ComPortDialog : Form
    {
        public ComPortDialog(string currentComPort)
        {
            InitializeComponent();
            Text = Resources.COM_PORT;
            labelComPort.Text = Resources.COM_PORT + ":";
            buttonCancel.Text = Resources.CANCEL;

            // Duplicate names are dropped, then StringLogicalComparer puts COM2 before COM10.
            string[] portNames = SerialPort.GetPortNames().Distinct().ToArray();
            Array.Sort(portNames, new StringLogicalComparer());
            comboBoxComPort.Items.AddRange(portNames);
            // If currentComPort is not in the list, nothing is selected and IsComPortSelected
            // stays false.
            comboBoxComPort.SelectedItem = currentComPort;

            labelNoComPorts.Text = Resources.NO_COM_PORTS_MESSAGE;
            labelNoComPorts.Visible = portNames.Length == 0;
        }

        public string SelectedComPort => comboBoxComPort.SelectedItem as string;

        public bool IsComPortSelected => comboBoxComPort.SelectedIndex >= 0;
    }
}
