using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Common;
using Xunit;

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
        private readonly Process _socat;

        private string PortName => Path.Combine(_directory, "ttyUSB9");

        public InstrumentModeTests()
        {
            Directory.CreateDirectory(_directory);
            // One prism 5 m ahead of the instrument, 1 m to the right (east) and 0.5 m up.
            var targets = Path.Combine(_directory, "targets");
            File.WriteAllText(targets, "1.0 5.0 0.5\n");
            var device = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeoComDevice");
            var startInfo = new ProcessStartInfo("socat", $"pty,link={PortName},raw,echo=0 \"EXEC:{device} {targets}\"")
            {
                UseShellExecute = false
            };
            startInfo.EnvironmentVariables.Remove("LD_PRELOAD");
            _socat = Process.Start(startInfo);
            for (var i = 0; i < 50 && !File.Exists(PortName); i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            if (!_socat.HasExited)
                _socat.Kill();
            _socat.WaitForExit();
            Directory.Delete(_directory, true);
        }

        [Fact]
        public void ConnectionCheckAndOneMeasurementGoThroughTheSerialPort()
        {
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
    }
}
