/*
 * Builds the serial ports the communicator uses. Each port is set to 115200 baud, no parity, 8
 * data bits and one stop bit, with a 500 ms write timeout. It is wrapped in a gateway that
 * forwards each ISerialPort member to System.IO.Ports.SerialPort.
 */
using System.IO.Ports;

namespace Garvobex.TotalStation.Lib.GeoCom {
    public class SerialPortFactory : ISerialPortFactory {
        public ISerialPort Create(string portName) {
            return new SerialPortGateway(portName, 115200, Parity.None, 8, StopBits.One) { WriteTimeout = 500 };
        }
    }

    public class SerialPortGateway : ISerialPort {
        readonly SerialPort _serialPort;

        public SerialPortGateway(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits) {
            _serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);
        }

        public bool IsOpen => _serialPort.IsOpen;
        /// <summary>
        /// The buffered byte count is passed on as a decimal; the communicator only compares it
        /// with zero.
        /// </summary>
        public decimal BytesToRead => _serialPort.BytesToRead;

        public int WriteTimeout {
            get => _serialPort.WriteTimeout;
            set => _serialPort.WriteTimeout = value;
        }

        public void Close() {
            _serialPort.Close();
        }

        public void Open() {
            _serialPort.Open();
        }

        public void Write(string commandString) {
            _serialPort.Write(commandString);
        }

        public string ReadExisting() {
            return _serialPort.ReadExisting();
        }
    }
}
