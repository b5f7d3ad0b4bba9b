/*
 * Exercises the Lib against a simulated instrument and a fake serial port, with no hardware
 * attached. The simulator feeds several tests through separate queues for points, angles and axis
 * faults. InstrumentRefusingKeys serves as both the port factory and the port it returns: each
 * Write parses one request frame and sets up exactly one reply, which the next ReadExisting hands
 * out. BlockingLogger can park a call inside the logging decorator, so the synchronized wrapper's
 * lock can be seen holding. Crc32 computes the checksum independently, so the generator's output
 * can be checked byte for byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security;
using Xunit;

namespace Garvobex.TotalStation.Tests
{
    /// <summary>
    /// The simulated instrument, the station decorators and routines, authentication, reply
    /// parsing and the database checksum of the Lib.
    /// </summary>
    public class LibTests
    {
        /// <summary>
        /// Each coordinate is compared to 9 decimal places rather than exactly, so points that went
        /// through a rotation still match.
        /// </summary>
        private static void AssertPoint(double x, double y, double z, AcPoint point)
        {
            Assert.Equal(x, point.X, 9);
            Assert.Equal(y, point.Y, 9);
            Assert.Equal(z, point.Z, 9);
        }

        [Fact]
        public void SimulatorHandsOutQueuedValuesInOrderAndSurvivesEmptyQueues()
        {
            var simulator = new TotalStationSimulator();
            simulator.AddPoint(1, 0, 0);
            // AddPoint and a direct Enqueue feed the same queue, so the points come out as 1,0,0,
            // then 0,2,0, then 0,0,3.
            simulator.MeasurePointsQueue.Enqueue(new AcPoint(0, 2, 0));
            simulator.AddPoint(0, 0, 3);
            simulator.MeasureAnglesQueue.Enqueue(new MeasureAngleResult { HorizontalAngle = 0.1 });
            simulator.MeasureAnglesQueue.Enqueue(new MeasureAngleResult { HorizontalAngle = 0.2 });
            simulator.AddAngleAxisFault(new TMC_GET_ANGLE_AXIS_FAULT { AxisFault = 0.5 });

            // Every overload takes the next point.
            AssertPoint(1, 0, 0, simulator.MeasurePoint(new PrismSettings()));
            AssertPoint(0, 2, 0, simulator.MeasurePoint(fineAdjust: false));
            // Angles have their own queue, so reading two of them here leaves the third point for
            // the next MeasurePoint.
            Assert.Equal(0.1, simulator.MeasureAngle().HorizontalAngle);
            Assert.Equal(0.2, simulator.MeasureAngle().HorizontalAngle);
            AssertPoint(0, 0, 3, simulator.MeasurePoint(new PrismSettings(), true));
            Assert.Equal(0.5, simulator.GetAngleAxisFault().AxisFault);

            // Run dry: the telescope still aims at the last point, straight up, 3 m away.
            AssertPoint(0, 0, 3, simulator.MeasurePoint(new PrismSettings()));
            // With the angle queue empty, the angles are derived from the last point; 0,0,3 lies
            // at the zenith, so the vertical angle is 0.
            var angles = simulator.MeasureAngle();
            Assert.Equal(0, angles.VerticalAngle, 9);
            Assert.False(angles.SlopeDistanceIsValid);
            // An empty axis-fault queue yields a fault of 0, and the raw angle then reports face
            // 1.
            Assert.Equal(0, simulator.GetAngleAxisFault().AxisFault);
            Assert.Equal(TMC_FACE.TMC_FACE_1, simulator.GetAngle2Raw().Angle.eFace);

            // ClearPointsAndAngles discards the queued 5,5,5 but not the last measured point, so
            // 0,0,3 is still returned.
            simulator.AddPoint(5, 5, 5);
            simulator.ClearPointsAndAngles();
            AssertPoint(0, 0, 3, simulator.MeasurePoint(false));
        }

        [Fact]
        public void OrientationAdjustmentRewritesBothPointsAndTurnsLaterMeasurements()
        {
            var simulator = new TotalStationSimulator();
            var toolbox = new TotalStationToolbox(simulator, new Logger());
            // The rear to front direction runs along the site's Y axis.
            simulator.AddPoint(1, 1, 0);
            simulator.AddPoint(1, 3, 0.5);
            // This third point is read only after the adjustment, so it shows the turn: -1,2 comes
            // back as 2,1.
            simulator.AddPoint(-1, 2, 5);
            var rear = simulator.MeasurePoint(new PrismSettings());
            var front = simulator.MeasurePoint(new PrismSettings());

            // The frame is turned about the vertical axis so that rear to front runs along X. Here
            // that is a quarter turn clockwise, with (x, y) becoming (y, -x): 1,1 becomes 1,-1 and
            // 1,3 becomes 3,-1, while the heights stay.
            toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref rear, ref front);

            AssertPoint(1, -1, 0, rear);
            AssertPoint(3, -1, 0.5, front);
            // The instrument reads in the new frame too, and no point was used up by the routine.
            AssertPoint(2, 1, 5, simulator.MeasurePoint(new PrismSettings()));

            // Left to right turned a quarter counterclockwise is forward: already the X axis here.
            simulator.AddPoint(0, 1, 0);
            simulator.AddPoint(0, -1, 0);
            var left = simulator.MeasurePoint(new PrismSettings());
            var right = simulator.MeasurePoint(new PrismSettings());
            // With a quarter-turn offset the target direction is already X, so both points come
            // back as measured.
            toolbox.AdjustOrientationAngleAccordingToMeasuredPoints(ref left, ref right, Math.PI / 2);
            AssertPoint(0, 1, 0, left);
            AssertPoint(0, -1, 0, right);
        }

        [Fact]
        public void SynchronizedStationForwardsEveryCallUnderOneLock()
        {
            var inner = new TotalStationSimulator();
            var logger = new BlockingLogger();
            // The logging decorator sits inside the synchronized one, so a call parked in the
            // logger is still holding the lock.
            var station = new TotalStationSynchronized(new TotalStationLogged(inner, logger));
            inner.AddPoint(4, 0, 0);
            inner.AddPoint(0, 4, 0);

            // A setter passes through both decorators and lands on the inner simulator.
            station.MeasureMode = MeasureMode.Training;
            Assert.Equal(MeasureMode.Training, inner.MeasureMode);
            station.OpenPort("COM1");
            Assert.True(station.ComPortIsOpen);
            // The logger starts out released, so this call logs without waiting and takes the
            // first point.
            AssertPoint(4, 0, 0, station.MeasurePoint(new PrismSettings()));

            // While one call is inside the station, a call from another thread waits for it.
            logger.Block();
            var measuring = new Thread(() => station.MeasurePoint(false));
            measuring.Start();
            // Once Entered is signalled, the measuring thread is inside the lock.
            Assert.True(logger.Entered.WaitOne(5000));
            // MeasureMode passes the logging decorator without a log call.
            var polling = new Thread(() => station.MeasureMode = MeasureMode.Normal);
            polling.Start();
            // Returning false means the setter has waited at least 300 ms on the lock.
            Assert.False(polling.Join(300));
            logger.Release();
            Assert.True(measuring.Join(5000));
            Assert.True(polling.Join(5000));
            // Both calls completed: the setter was applied, and the parked measurement took the
            // second point, leaving the queue empty.
            Assert.Equal(MeasureMode.Normal, inner.MeasureMode);
            Assert.Empty(inner.MeasurePointsQueue);
        }

        [Fact]
        public void AuthenticationFailsWithoutThrowing()
        {
            var logger = new Logger();
            var instrument = new InstrumentRefusingKeys();
            var communicator = new SerialPortCommunicator(logger, instrument, new ResponseParser(), new CommandStringBuilder());
            // The fake factory returns the instrument itself, so Requests records every frame the
            // communicator writes.
            communicator.OpenPort("COM1");
            var geoComHandler = new GeoComHandler(logger, communicator);

            // No key from the authentication library: the instrument gets an empty key and refuses it.
            Assert.False(new TotalStationAuthenticator(geoComHandler, logger, new AuthenticationAccessorCProxyFactory()).Authenticate());
            // The second request carries the empty key together with the 4711 from the first
            // reply, so the session value flows from one request into the next.
            Assert.Equal("\"\",4711", instrument.Requests[1]);

            // No authentication library at all.
            Assert.False(new TotalStationAuthenticator(geoComHandler, logger, new MissingLibrary()).Authenticate());
        }

        /// <summary>
        /// Return codes accepted for one command are not accepted for the next, also when that
        /// command fails.
        /// </summary>
        [Fact]
        public void AcceptedReturnCodesHoldForTheNextCommandOnly()
        {
            // A nonzero first code in each reply other than 5105's makes the reply fail before its
            // GRC_NOTOK is looked at.
            var instrument = new InstrumentRefusingKeys { GeoComReturnCode = 3 };
            var communicator = new SerialPortCommunicator(new Logger(), instrument, new ResponseParser(), new CommandStringBuilder());
            communicator.OpenPort("COM1");

            // This acceptance applies to the next SendCommand only, whether that command succeeds
            // or throws.
            communicator.SetValidRpcReturnCodesForNextCommand(RpcReturnCode.GRC_NOTOK);
            // The reply's first code, 3, fails here even though GRC_NOTOK itself would have been
            // accepted.
            Assert.Throws<TotalStationGeoComReturnCodeException>(() => communicator.SendCommand(5008));
            instrument.GeoComReturnCode = 0;

            // The acceptance was used up by the failed command, so GRC_NOTOK now throws as an RPC
            // return code error.
            Assert.Throws<TotalStationRpcReturnCodeException>(() => communicator.SendCommand(5008));
        }

        [Fact]
        public void Angle2ReplyIsParsedInOrderWhateverTheCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Swedish culture writes decimals with a comma, so culture-dependent parsing of
            // 4.29437701 would not yield that value.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sv-SE");
            try
            {
                var reply = new ResponseParser().Parse("%R1P,0,0:0,4.29437701,1.49833661,0.00002356,2292684,0.00018169,-0.00016784,0.00000785,2292700,0,1,4.29704494,-0.01161201,-0.04939409,0.00000785,2292700,1,4.29704494,1.58124226,0.00002356,2292684");
                // The numbers are taken in their reply order: the corrected angle and its incline,
                // then the raw incline, then the raw angle.
                var angle2 = new TmcGetAngle2ResponsBuilder().Build(reply);

                Assert.Equal(4.29437701, angle2.Angle.dHz);
                Assert.Equal(1.49833661, angle2.Angle.dV);
                Assert.Equal(2292684, angle2.Angle.AngleTime);
                Assert.Equal(-0.00016784, angle2.Angle.Incline.dLengthIncline);
                Assert.Equal(2292700, angle2.Angle.Incline.InclineTime);
                Assert.Equal(TMC_FACE.TMC_FACE_1, angle2.Angle.eFace);
                Assert.Equal(BOOLE.TRUE, angle2.RawIncline.InclineValid);
                Assert.Equal(4.29704494, angle2.RawIncline.InclineHz);
                Assert.Equal(-0.04939409, angle2.RawIncline.Incline.dLengthIncline);
                Assert.Equal(BOOLE.TRUE, angle2.RawAngle.AngleValid);
                Assert.Equal(1.58124226, angle2.RawAngle.VRaw);
                Assert.Equal(2292684, angle2.RawAngle.AngleTime);
            }
            finally
            {
                // The culture is restored in finally, so later tests on this thread keep their own
                // culture even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DatabaseFileGetsTheChecksumOfItsContentAppended()
        {
            var path = Path.GetTempFileName();
            try
            {
                var content = Encoding.ASCII.GetBytes(";\r\n; Garvobex Company \r\n;\r\nDBI_CC_DOWNCOMP_TABLE_BOOM_BP1 0 0 = 0.000000E+000\r\n");
                File.WriteAllBytes(path, content);

                new DatabaseChecksumGenerator().AppendChecksumToFile(path);

                var sealedFile = File.ReadAllBytes(path);
                // The checksum is written as eight uppercase hex digits, so a CRC of 0x1A2B
                // appears as 00001A2B.
                var expectedLine = "; Checksum: " + Crc32(content).ToString("X8") + "\r\n";
                // Comparing the whole file shows that the original bytes are unchanged and exactly
                // one line follows them.
                Assert.Equal(Encoding.ASCII.GetString(content) + expectedLine, Encoding.ASCII.GetString(sealedFile));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Bitwise CRC-32: start at all ones, XOR in each byte, run eight shift steps with the
        /// reflected polynomial, then invert the result.
        /// </summary>
        private static uint Crc32(byte[] data)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in data)
            {
                crc ^= b;
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return ~crc;
        }

        /// <summary>
        /// Hands out session 4711 and refuses every key.
        /// </summary>
        private class InstrumentRefusingKeys : ISerialPortFactory, ISerialPort
        {
            /// <summary>
            /// Holds the one pending reply; an empty string means there is nothing to read.
            /// </summary>
            private string _reply = string.Empty;

            public List<string> Requests { get; } = new List<string>();
            public int GeoComReturnCode { get; set; }

            public ISerialPort Create(string portName) => this;
            public bool IsOpen { get; private set; }
            public decimal BytesToRead => _reply.Length;
            public void Open() => IsOpen = true;
            public void Close() => IsOpen = false;

            public void Write(string commandString)
            {
                // Group 1 is the command code, group 2 the transaction id and group 3 the
                // parameters; an unmatched frame gives empty groups.
                var request = Regex.Match(commandString, @"%R1Q,(\d+),(\d+):(.*)\r\n");
                Requests.Add(request.Groups[3].Value);
                // The transaction id is echoed back, so the reply pairs with its request.
                var transactionId = request.Groups[2].Value;
                // Code 5105 gets return 0 with 4711; every other code gets the settable first code
                // and GRC_NOTOK.
                _reply = request.Groups[1].Value == "5105"
                    ? "%R1P,0," + transactionId + ":0,4711\r\n"
                    : "%R1P," + GeoComReturnCode + "," + transactionId + ":" + (int)RpcReturnCode.GRC_NOTOK + "\r\n";
            }

            public string ReadExisting()
            {
                // Each reply is handed out once, after which BytesToRead drops to 0.
                var reply = _reply;
                _reply = string.Empty;
                return reply;
            }
        }

        private class MissingLibrary : IAuthenticationAccessorCProxyFactory
        {
            /// <summary>
            /// Throwing on Create makes Authenticate meet a missing library, which it reports as
            /// false.
            /// </summary>
            public IAuthenticationAccessorCProxy Create(int sessionId) => throw new DllNotFoundException("authentication library");
        }

        /// <summary>
        /// Holds the first log call after Block until Release.
        /// </summary>
        private class BlockingLogger : ILogger
        {
            /// <summary>
            /// Starts set, so logging passes freely until Block is called.
            /// </summary>
            private readonly ManualResetEvent _released = new ManualResetEvent(true);

            public AutoResetEvent Entered { get; } = new AutoResetEvent(false);

            public void Block()
            {
                // Resetting Entered discards the signal from an earlier log call, so the wait only
                // sees a call made after Block.
                Entered.Reset();
                _released.Reset();
            }

            public void Release() => _released.Set();

            public void LogSeparator()
            {
                // Every separator call made while blocked signals first and then waits; after
                // Release they all pass.
                Entered.Set();
                _released.WaitOne();
            }

            public void LogLine(string line) { }
            public void FormatLogLine(string line, params object[] args) { }
            /// <summary>
            /// Routed through LogSeparator, so both separator variants can be parked.
            /// </summary>
            public void LogSeparatorAndLine(string line) => LogSeparator();
            public string Log => string.Empty;
            public void Reset() { }
            public event Action LogChanged { add { } remove { } }
            public bool IsLogging { get; set; }
            public void EnableFileLogging(ILogPersister logPersister) { }
            public void LogSectionHeader(string title) { }
        }
    }
}
