using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Xunit;
using static Garvobex.TotalStation.Tests.UiThread;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// Instrument mode over a serial port: the real SerialPortCommunicator, GeoComHandler and
    /// TotalStationInstrument against the GeoCom device stand-in, which socat puts behind a
    /// pseudo-terminal. The test project builds the stand-in and preloads the serial-line shim.
    /// </summary>
    public class InstrumentModeTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "geocom-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, Process> _devices = new Dictionary<string, Process>();
        private ToolsSettings _settingsBefore;

        private string PortName => Path.Combine(_directory, "ttyUSB9");

        public InstrumentModeTests()
        {
            Directory.CreateDirectory(_directory);
        }

        /// <summary>
        /// Puts the device with these targets ("E N H" lines) behind a pseudo-terminal linked to the port name.
        /// </summary>
        private void StartDevice(string portName, string targetLines)
        {
            var targets = Path.Combine(_directory, "targets");
            File.WriteAllText(targets, targetLines);
            var device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeoComDevice");
            var startInfo = new ProcessStartInfo("socat", $"pty,link={portName},raw,echo=0 \"EXEC:{device} {targets}\"")
            {
                UseShellExecute = false
            };
            startInfo.EnvironmentVariables.Remove("LD_PRELOAD");
            _devices.Add(portName, Process.Start(startInfo));
            for (var i = 0; i < 50 && !File.Exists(portName); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(portName), "socat made no " + portName + " (a name under /dev needs root)");
        }

        public void Dispose()
        {
            foreach (var device in _devices)
            {
                if (!device.Value.HasExited)
                    device.Value.Kill();
                device.Value.WaitForExit();
                File.Delete(device.Key); // killed, socat leaves its link behind
            }
            if (_settingsBefore != null)
                new ToolsSettingsRepository().Save(_settingsBefore);
            Directory.Delete(_directory, true);
        }

        [Fact]
        public void ConnectionCheckAndOneMeasurementGoThroughTheSerialPort()
        {
            // One prism 5 m ahead of the instrument, 1 m to the right (east) and 0.5 m up.
            StartDevice(PortName, "1.0 5.0 0.5\n");
            var logger = new Logger();
            var serialPortCommunicator = new SerialPortCommunicator(logger, new SerialPortFactory(), new ResponseParser(), new CommandStringBuilder());
            var totalStation = new TotalStationInstrument(new GeoComHandler(logger, serialPortCommunicator), null, logger);
            var connectionPoller = new ConnectionPoller(totalStation, logger, new ToolsSettings { ComPort = PortName });
            PollingInfo pollingInfo = null;
            var connected = false;
            connectionPoller.PollingInfo += info => pollingInfo = info;
            connectionPoller.Connected += (sender, e) => connected = true;

            connectionPoller.Poll();

            Assert.True(connected, logger.Log);
            Assert.True(pollingInfo.IsInclinationOk);
            Assert.Equal(BatteryStatus.Ok, pollingInfo.CheckPowerResult.BatteryStatus);

            var point = totalStation.MeasurePoint(new PrismSettings(BAP_PRISMTYPE.BAP_PRISM_360_GRZ7));
            totalStation.ClosePort();

            // X is the northing, Y the negated easting.
            Assert.Equal(5.0, point.X, 6);
            Assert.Equal(-1.0, point.Y, 6);
            Assert.Equal(0.5, point.Z, 6);
        }

        /// <summary>
        /// The main window in Instrument mode: Settings > COM port points it at the device's port, the
        /// poller connects (after the code's 15 s wait for the instrument; authentication fails and the
        /// program goes on), the status bar shows the polling info, and Boltec direction is measured on
        /// prisms standing where the type's simulator values put them.
        /// </summary>
        [Fact]
        public void MainWindowConnectsOnTheDevicesPortAndMeasuresBoltecDirection()
        {
            const string devicePort = "/dev/ttyUSB91"; // a name SerialPort.GetPortNames lists (root only)
            StartDevice(devicePort, "0 1 4\n0 2 3.9\n0 3 2\n0.1 4 2.1\n");
            MainForm mainForm = MainWindowHarness.Create(new PrismsCalibrationApplicationType(new ToolsAttributeReader()));
            _settingsBefore = new ToolsSettingsRepository().Load();
            MainWindowHarness.Show(mainForm);

            MainWindowHarness.Click(mainForm, "toolStripMenuItem4");
            UiThread.AnswerDialog<ComPortDialog>(DialogResult.OK, dialog => Find<ComboBox>(dialog, "comboBoxComPort").SelectedItem = devicePort);
            UiThread.WaitUntil(() => mainForm.boomsToolStripMenuItem.Enabled, "Instrument mode to connect");
            UiThread.WaitUntil(() => Find<Label>(mainForm, "labelCapacity").Text != "", "the polling info in the status bar");
            string capacity = UiThread.Invoke(() => Find<Label>(mainForm, "labelCapacity").Text);

            MainWindowHarness.Click(mainForm, "boltecDirectionToolStripMenuItem");
            UiThread.WaitUntil(() => mainForm.Controls.Find("performStep", true).Length > 0, "the Boltec direction screen");
            for (var step = 0; step < 5; step++)
                MainWindowHarness.Step(mainForm);
            string[] results = UiThread.Invoke(() => Find<ListView>(mainForm, "listViewMeasureData").Items.Cast<ListViewItem>()
                .Where(item => item.SubItems.Count > 3).Select(item => item.SubItems[3].Text).ToArray());
            string log = ((Lib.GeoCom.ILogger)typeof(MainForm).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainForm)).Log;
            MainWindowHarness.Close(mainForm);

            Assert.Contains("Totalstation authentication failed, but continuing", log);
            Assert.Equal("100%", capacity);
            Assert.Equal(new[] { "(H: 0°, V: -5.71°)", "(H: -5.71°, V: 5.68°)" }, results);
        }
    }
}
