/*
 * Sends GeoCom commands as text lines over a serial port and waits for the matching reply.
 * SendCommand numbers each command with a wrapping transaction id and has the builder turn it into
 * a string. The string is then framed, logged and written, and the port is polled until a full
 * line arrives whose id matches; that line is parsed and its return codes are checked. Per-command
 * options are fields set by the SetXxxForNextCommand methods before the call and cleared during or
 * after it: no reply expected, no logging, a custom timeout and extra accepted RPC codes. OpenPort
 * must be called before any command is sent.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Lib.GeoCom {
    public class SerialPortCommunicator : ISerialPortCommunicator {
        const string NEWLINE = "\r\n";
        /// <summary>
        /// Response wait in milliseconds, used by CheckForTimeout when no per-command timeout has
        /// been set.
        /// </summary>
        const int DefaultTimeout = 15000;
        ISerialPort _serialPort;
        /// <summary>
        /// Id of the last command sent, kept in 0..255; a reply is only accepted when its id equals
        /// this value, unless ValidateTransactionIdentifier is false.
        /// </summary>
        private int _transactionIdentifier;
        private RpcReturnCode[] _validRpcReturnCodes;
        /// <summary>
        /// Null means DefaultTimeout applies; ResetValidRcpReturnCodes sets it back to null after
        /// each answered or timed-out command.
        /// </summary>
        private int? _responseTimeOut;
        private bool _noResponseRequiredForNextCommand;
        /// <summary>
        /// Starts true; SetDoNotLogNextCommand clears it and GetResponse sets it back, so logging
        /// is skipped for one command only.
        /// </summary>
        private bool _logNextCommand;
        public bool ValidateTransactionIdentifier { get; set; }
        public bool ComPortIsOpen => _serialPort != null && _serialPort.IsOpen;

        readonly ILogger _logger;
        readonly ISerialPortFactory _serialPortFactory;
        readonly IResponseParser _responseParser;
        readonly ICommandStringBuilder _commandStringBuilder;

        public SerialPortCommunicator(ILogger logger,
                                      ISerialPortFactory serialPortFactory,
                                      IResponseParser responseParser,
                                      ICommandStringBuilder commandStringBuilder) {
            ValidateTransactionIdentifier = true;
            this._logger = logger;
            _serialPortFactory = serialPortFactory;
            _responseParser = responseParser;
            _commandStringBuilder = commandStringBuilder;
            _logNextCommand = true;
        }

        public void OpenPort(string portName) {
            // An open port is closed before the new one is created, so opening another port name
            // does not leave the old one open.
            if (ComPortIsOpen)
                _serialPort.Close();

            _serialPort = _serialPortFactory.Create(portName);
            _serialPort.Open();
        }

        public void ClosePort() {
            if (ComPortIsOpen)
                _serialPort.Close();
        }

        public void SetNoResponseRequiredForNextCommand() {
            _noResponseRequiredForNextCommand = true;
        }

        public void SetDoNotLogNextCommand() {
            _logNextCommand = false;
        }

        public void SetResponseTimeOutForNextCommand(int responseTimeOut) {
            _responseTimeOut = responseTimeOut;
        }

        public void SetValidRpcReturnCodesForNextCommand(RpcReturnCode[] rpcCodes) {
            _validRpcReturnCodes = rpcCodes;
        }

        public void SetValidRpcReturnCodesForNextCommand(RpcReturnCode rpcCode1) {
            SetValidRpcReturnCodesForNextCommand(new[] { rpcCode1 });
        }

        public void SetValidRpcReturnCodesForNextCommand(RpcReturnCode rpcCode1, RpcReturnCode rpcCode2) {
            SetValidRpcReturnCodesForNextCommand(new[] { rpcCode1, rpcCode2 });
        }

        public void SetValidRpcReturnCodesForNextCommand(RpcReturnCode rpcCode1, RpcReturnCode rpcCode2, RpcReturnCode rpcCode3) {
            SetValidRpcReturnCodesForNextCommand(new[] { rpcCode1, rpcCode2, rpcCode3 });
        }

        public ParsedResponse SendCommand(int commandNumber, params object[] parameters) {
            // Example: after id 255 the next command uses 0, and the first command after
            // construction uses 1.
            _transactionIdentifier++;
            if (_transactionIdentifier > 255)
                _transactionIdentifier = 0;

            var commandString = _commandStringBuilder.Build(commandNumber, parameters, _transactionIdentifier);
            return SendCommandString(commandString);
        }

        void AddLogLine(string logLine) {
            _logger.LogLine("SerialPort - " + logLine);
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public ParsedResponse SendCommandString(string commandString) {
            if (_logNextCommand)
                AddLogLine("Command String: " + commandString);

            // Writing and waiting run on the calling thread, so SendCommandString blocks until a
            // reply, a timeout or an error.
            var serialPortCommand = CreateSerialPortCommand(commandString);
            SendCommand(serialPortCommand);
            return GetResponse();
        }

        ParsedResponse GetResponse() {
            // When no reply is expected, the method resets the no-response and logging flags and
            // returns null without reading the port.
            if (_noResponseRequiredForNextCommand) {
                _logNextCommand = true;
                _noResponseRequiredForNextCommand = false;
                return null;
            }

            // ReceivedData gets this command's logging choice before the flag is set back to true
            // for the next command.
            var receivedData = new ReceivedData(_logger, _logNextCommand);
            var startWaitTime = DateTime.Now;
            _logNextCommand = true;

            do {
                // Only bytes already buffered are read, so a reply can arrive over several polls
                // and is collected in receivedData until it holds a full line.
                if (_serialPort.BytesToRead > 0)
                    receivedData.Add(_serialPort.ReadExisting());

                if (receivedData.HasLine) {
                    var response = ParseResponse(receivedData);
                    // A line with a different id is not returned; the loop keeps polling for the
                    // matching reply until the timeout.
                    if (IsCorrectTransactionId(response)) {
                        try {
                            // The GeoCom code is checked first, so a nonzero GeoCom code throws
                            // TotalStationGeoComReturnCodeException even when the RPC code would
                            // be accepted.
                            ThrowExceptionIfGeoComReturnCodeIsNotOk(response);
                            ThrowExceptionIfRcpReturnCodeIsNotOk(response);
                        } finally {
                            // The accepted codes and the timeout are cleared whether the checks
                            // pass or throw, and a timeout clears both as well.
                            ResetValidRcpReturnCodes();
                        }
                        return response;
                    }
                }

                // Each pass sleeps 100 ms before the timeout check, so a 500 ms timeout allows
                // about five polls.
                Thread.Sleep(100);
                CheckForTimeout(startWaitTime);

            } while (true);
        }

        private void SendCommand(string serialPortCommand) {
            try { _serialPort.Write(serialPortCommand); }
            catch (TimeoutException) {
                _serialPort.Close();
                throw; 
            }

        }

        private void CheckForTimeout(DateTime startWaitTime) {
            TimeSpan timeWaited = DateTime.Now - startWaitTime;

            // Example: after SetResponseTimeOutForNextCommand(500), the wait throws once more than
            // 500 ms have passed since the write; without it the limit is 15000 ms.
            if (_responseTimeOut.HasValue && timeWaited.TotalMilliseconds > _responseTimeOut.Value
             || !_responseTimeOut.HasValue && timeWaited.TotalMilliseconds > DefaultTimeout) {
                AddLogLine("Throwing TotalStationTimoutException");
                // Clearing here keeps a custom timeout or accepted-code list from carrying over to
                // the next command after a timeout.
                ResetValidRcpReturnCodes();
                throw new TotalStationTimoutException();
            }
        }

        ParsedResponse ParseResponse(ReceivedData receivedData) {
            var rawResponseString = receivedData.ReadFirstLine();
            return _responseParser.Parse(rawResponseString);
        }

        void ResetValidRcpReturnCodes() {
            _validRpcReturnCodes = null;
            _responseTimeOut = null;
        }
        void ThrowExceptionIfRcpReturnCodeIsNotOk(ParsedResponse response) {
            // GRC_OK always passes; any other code passes only if it is in the list set for this
            // command, otherwise it is logged and thrown. Example: after
            // SetValidRpcReturnCodesForNextCommand(x), a reply with code x returns normally.
            if (!RpcReturnCodeIsOK(response.RpcReturnCode)) {
                var rpcReturnCodeIsValid = false;
                if (_validRpcReturnCodes != null) {
                    if (_validRpcReturnCodes.Any(validRpcReturnCode => response.RpcReturnCode == validRpcReturnCode))
                        rpcReturnCodeIsValid = true;
                }
                if (!rpcReturnCodeIsValid) {
                    AddLogLine("Throwing TotalStationRpcReturnCodeException: " + response.RpcReturnCode);
                    throw new TotalStationRpcReturnCodeException(response.RpcReturnCode);
                }
            }
        }

        static bool RpcReturnCodeIsOK(RpcReturnCode rpcReturnCode) => rpcReturnCode == RpcReturnCode.GRC_OK;

        void ThrowExceptionIfGeoComReturnCodeIsNotOk(ParsedResponse response) {
            if (GeoComReturnCodeIsNotOk(response.GeoComReturnCode))
                ThrowGeoComReturnException(response);
        }

        void ThrowGeoComReturnException(ParsedResponse response) {
            AddLogLine("Throwing TotalStationGeoComReturnCodeException: " + response.GeoComReturnCode);
            throw new TotalStationGeoComReturnCodeException(response.GeoComReturnCode);
        }

        /// <summary>
        /// Any nonzero GeoCom code counts as an error.
        /// </summary>
        static bool GeoComReturnCodeIsNotOk(int geoComReturnCode) => geoComReturnCode != 0;
        bool IsCorrectTransactionId(ParsedResponse response) => !ValidateTransactionIdentifier || response.TransactionId == _transactionIdentifier;
        /// <summary>
        /// Frames the command with a leading line feed and a trailing carriage return and line
        /// feed.
        /// </summary>
        static string CreateSerialPortCommand(string commandString) => "\n" + commandString + NEWLINE;
    }
    /// <summary>
    /// Thrown when no matching reply arrives within the response timeout.
    /// </summary>
    public class TotalStationTimoutException : Exception {
    }
    /// <summary>
    /// Carries the nonzero GeoCom return code from a reply, which is also included in the message.
    /// </summary>
    public class TotalStationGeoComReturnCodeException : Exception {
        private readonly int _geoComReturnCode;

        public TotalStationGeoComReturnCodeException(int geoComReturnCode) : base("GeoCom Error code: " + geoComReturnCode) {
            _geoComReturnCode = geoComReturnCode;
        }
        public int GeoComReturnCode => _geoComReturnCode;
    }

    /// <summary>
    /// Carries an RPC return code that was neither GRC_OK nor in the accepted list for the command.
    /// </summary>
    public class TotalStationRpcReturnCodeException : Exception {
        private readonly RpcReturnCode _rpcReturnCode;
        public TotalStationRpcReturnCodeException(RpcReturnCode rpcReturnCode) : base("RPC error code: " + rpcReturnCode) {
            _rpcReturnCode = rpcReturnCode;
        }

        public RpcReturnCode RpcReturnCode => _rpcReturnCode;
    }
}
