using System;
using System.Collections.Generic;
using System.Linq;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation
{
    /// <summary>
    /// A simulated, connected instrument for the Simulated mode. Measured points, angles and the
    /// calibration readings come from queues that the simulator value creators fill before a
    /// measurement, first in, first out; a queue that has run dry is answered from the simulated
    /// telescope instead of throwing.
    /// The queued points are positions on the simulated site. Measuring one aims the telescope at
    /// it, and it is handed out in the instrument's frame: SetHorizontalOrientationAngle turns that
    /// frame about the vertical axis like on a real instrument, so later points and angles come out
    /// turned by the same amount. The telescope also keeps its face.
    /// </summary>
    public class TotalStationSimulator : ITotalStation
    {
        /// <summary>
        /// Motors, ATR, laser plummet, laser pointer, extended reflectorless range, power search,
        /// and the flag that marks a simulation.
        /// </summary>
        private const TPS_DEVICE_TYPE SimulatedAbilities = TPS_DEVICE_TYPE.TPS_DEVICE_MOT | TPS_DEVICE_TYPE.TPS_DEVICE_ATR
            | TPS_DEVICE_TYPE.TPS_DEVICE_LP | TPS_DEVICE_TYPE.TPS_DEVICE_LPNT | TPS_DEVICE_TYPE.TPS_DEVICE_RL_EXT
            | TPS_DEVICE_TYPE.TPS_DEVICE_PS | TPS_DEVICE_TYPE.TPS_DEVICE_SIM;
        private const TPS_DEVICE_CLASS SimulatedDeviceClass = TPS_DEVICE_CLASS.TPS_CLASS_TS16;

        private readonly Queue<TMC_GET_ANGLE_2> _angle2Values = new Queue<TMC_GET_ANGLE_2>();
        private readonly Queue<TMC_GET_INCLINE_INDEX> _inclineIndexErrors = new Queue<TMC_GET_INCLINE_INDEX>();
        private readonly Queue<TMC_GET_ANGLE_V_INDEX> _verticalIndexErrors = new Queue<TMC_GET_ANGLE_V_INDEX>();
        private readonly Queue<TMC_GET_ANGLE_COL_FAULT> _horizontalCollimationErrors = new Queue<TMC_GET_ANGLE_COL_FAULT>();
        private readonly Queue<TMC_GET_ANGLE_AXIS_FAULT> _angleAxisFaults = new Queue<TMC_GET_ANGLE_AXIS_FAULT>();
        private readonly DateTime _maintenanceEnd = DateTime.Today.AddYears(1);

        /// <summary>
        /// Where the telescope points on the site, as face 1 angles without the orientation:
        /// horizontal clockwise from the site X axis, vertical from the zenith.
        /// </summary>
        private double _siteHorizontalAngle;
        private double _verticalAngle = Math.PI / 2;
        private TMC_FACE _face = TMC_FACE.TMC_FACE_1;
        /// <summary>
        /// Added to every horizontal reading; set through SetHorizontalOrientationAngle.
        /// </summary>
        private double _orientation;
        /// <summary>
        /// Slope distance of the last measured point, 0 before the first.
        /// </summary>
        private double _distance;
        private bool _comPortIsOpen;
        private int _radioChannel = 1;
        private CSV_CHANNELMODE _radioChannelMode = CSV_CHANNELMODE.Remote;

        public Queue<AcPoint> MeasurePointsQueue { get; } = new Queue<AcPoint>();

        public Queue<MeasureAngleResult> MeasureAnglesQueue { get; } = new Queue<MeasureAngleResult>();

        public void AddPoint(double x, double y, double z)
        {
            MeasurePointsQueue.Enqueue(new AcPoint(x, y, z));
        }

        public void AddAngle2SimulatorValues(TMC_GET_ANGLE_2 angle2)
        {
            _angle2Values.Enqueue(angle2);
        }

        public void AddInclineIndexError(TMC_GET_INCLINE_INDEX inclineIndexError)
        {
            _inclineIndexErrors.Enqueue(inclineIndexError);
        }

        public void AddVerticalIndexError(TMC_GET_ANGLE_V_INDEX verticalIndexError)
        {
            _verticalIndexErrors.Enqueue(verticalIndexError);
        }

        public void AddHorizontalCollimationError(TMC_GET_ANGLE_COL_FAULT horizontalCollimationError)
        {
            _horizontalCollimationErrors.Enqueue(horizontalCollimationError);
        }

        public void AddAngleAxisFault(TMC_GET_ANGLE_AXIS_FAULT angleAxisFault)
        {
            _angleAxisFaults.Enqueue(angleAxisFault);
        }

        /// <summary>
        /// Empties every queue; the telescope keeps its direction, face and orientation.
        /// </summary>
        public void ClearPointsAndAngles()
        {
            MeasurePointsQueue.Clear();
            MeasureAnglesQueue.Clear();
            _angle2Values.Clear();
            _inclineIndexErrors.Clear();
            _verticalIndexErrors.Clear();
            _horizontalCollimationErrors.Clear();
            _angleAxisFaults.Clear();
        }

        #region Measuring

        public AcPoint MeasurePoint(bool fineAdjust)
        {
            return MeasureNextPoint();
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings)
        {
            return MeasureNextPoint();
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings, bool fineAdjust)
        {
            return MeasureNextPoint();
        }

        /// <summary>
        /// The next queued point, with the telescope aimed at it. With the queue empty the
        /// telescope measures along its current direction at the last distance.
        /// </summary>
        private AcPoint MeasureNextPoint()
        {
            AcPoint sitePoint;
            if (MeasurePointsQueue.Count > 0)
            {
                sitePoint = MeasurePointsQueue.Dequeue();
                AimAt(sitePoint);
            }
            else
            {
                var horizontalXYAngle = -_siteHorizontalAngle;
                sitePoint = new AcPoint(
                    _distance * Math.Sin(_verticalAngle) * Math.Cos(horizontalXYAngle),
                    _distance * Math.Sin(_verticalAngle) * Math.Sin(horizontalXYAngle),
                    _distance * Math.Cos(_verticalAngle));
            }
            return ToInstrumentFrame(sitePoint);
        }

        /// <summary>
        /// A point at the instrument itself gives no direction, so the telescope stays put.
        /// </summary>
        private void AimAt(AcPoint sitePoint)
        {
            _distance = sitePoint.Length;
            if (_distance > 0)
            {
                var siteAngles = TotalStationCalculations.CalculateAnglesBasedOnPoint(sitePoint);
                _siteHorizontalAngle = siteAngles.HorizontalAngle;
                _verticalAngle = siteAngles.VerticalAngle;
            }
        }

        /// <summary>
        /// Horizontal angles grow clockwise, so the instrument frame is the site frame turned by
        /// minus the orientation.
        /// </summary>
        private AcPoint ToInstrumentFrame(AcPoint sitePoint)
        {
            var cos = Math.Cos(-_orientation);
            var sin = Math.Sin(-_orientation);
            return new AcPoint(sitePoint.X * cos - sitePoint.Y * sin, sitePoint.X * sin + sitePoint.Y * cos, sitePoint.Z);
        }

        /// <summary>
        /// The next queued angle; with the queue empty, the angles the telescope reads now. Like
        /// the instrument's angle measure, the latter carry no valid distance.
        /// </summary>
        public MeasureAngleResult MeasureAngle()
        {
            if (MeasureAnglesQueue.Count > 0)
            {
                return MeasureAnglesQueue.Dequeue();
            }
            return new MeasureAngleResult
            {
                HorizontalAngle = ReadHorizontalAngle(),
                VerticalAngle = ReadVerticalAngle(),
                SlopeDistance = 0,
                SlopeDistanceIsValid = false
            };
        }

        private double ReadHorizontalAngle()
        {
            var faceTurn = _face == TMC_FACE.TMC_FACE_2 ? Math.PI : 0;
            return AcCalculations2D.AdjustAngleToZeroAnd359Radians(_siteHorizontalAngle + faceTurn + _orientation);
        }

        private double ReadVerticalAngle()
        {
            return _face == TMC_FACE.TMC_FACE_2 ? 2 * Math.PI - _verticalAngle : _verticalAngle;
        }

        /// <summary>
        /// The next queued reading; with the queue empty, the telescope's current angles from a
        /// level instrument with no errors.
        /// </summary>
        public TMC_GET_ANGLE_2 GetAngle2Raw()
        {
            if (_angle2Values.Count > 0)
            {
                return _angle2Values.Dequeue();
            }
            long time = Environment.TickCount;
            var incline = new TMC_INCLINE { InclineTime = time };
            return new TMC_GET_ANGLE_2
            {
                Angle = new TMC_ANGLE
                {
                    dHz = ReadHorizontalAngle(),
                    dV = ReadVerticalAngle(),
                    AngleTime = time,
                    Incline = incline,
                    eFace = _face
                },
                RawIncline = new RAW_INCLINE { InclineValid = BOOLE.TRUE, Incline = incline },
                RawAngle = new RAW_ANGLE
                {
                    AngleValid = BOOLE.TRUE,
                    HzRaw = ReadHorizontalAngle(),
                    VRaw = ReadVerticalAngle(),
                    AngleTime = time
                }
            };
        }

        /// <summary>
        /// The calibration readings below come from their queues; an empty queue reads as an
        /// instrument without that error.
        /// </summary>
        public TMC_GET_INCLINE_INDEX GetInclineIndexErrors()
        {
            return _inclineIndexErrors.Count > 0 ? _inclineIndexErrors.Dequeue() : new TMC_GET_INCLINE_INDEX();
        }

        public TMC_GET_ANGLE_V_INDEX GetVerticalIndexError()
        {
            return _verticalIndexErrors.Count > 0 ? _verticalIndexErrors.Dequeue() : new TMC_GET_ANGLE_V_INDEX();
        }

        public TMC_GET_ANGLE_COL_FAULT GetHorizontalCollimationError()
        {
            return _horizontalCollimationErrors.Count > 0 ? _horizontalCollimationErrors.Dequeue() : new TMC_GET_ANGLE_COL_FAULT();
        }

        public TMC_GET_ANGLE_AXIS_FAULT GetAngleAxisFault()
        {
            return _angleAxisFaults.Count > 0 ? _angleAxisFaults.Dequeue() : new TMC_GET_ANGLE_AXIS_FAULT();
        }

        #endregion

        #region Pointing

        /// <summary>
        /// double.MaxValue leaves the orientation as it is. Otherwise the current direction reads
        /// horizontalOrientationAngle from now on.
        /// </summary>
        public void SetHorizontalOrientationAngle(double horizontalOrientationAngle)
        {
            if (horizontalOrientationAngle == double.MaxValue)
            {
                return;
            }
            _orientation = AcCalculations2D.AdjustAngleToZeroAnd359Radians(_orientation + horizontalOrientationAngle - ReadHorizontalAngle());
        }

        public void SetCurrentPositionAsOrigo()
        {
            SetHorizontalOrientationAngle(0);
        }

        /// <summary>
        /// A vertical angle beyond half a turn is a face 2 position.
        /// </summary>
        public void MakePositioning(double horizontalAngle, double verticalAngle)
        {
            horizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(horizontalAngle);
            verticalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(verticalAngle);
            if (verticalAngle > Math.PI)
            {
                _face = TMC_FACE.TMC_FACE_2;
                _siteHorizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(horizontalAngle - Math.PI - _orientation);
                _verticalAngle = 2 * Math.PI - verticalAngle;
            }
            else
            {
                _face = TMC_FACE.TMC_FACE_1;
                _siteHorizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(horizontalAngle - _orientation);
                _verticalAngle = verticalAngle;
            }
        }

        /// <summary>
        /// The search ends at the centre of the window.
        /// </summary>
        public void SearchWindowForPrism(SearchWindow searchWindow, int nrOfTries = 1)
        {
            MakePositioning(searchWindow.CenterHorizontalAngle, searchWindow.CenterVerticalAngle);
        }

        public void ChangeFace()
        {
            _face = _face == TMC_FACE.TMC_FACE_1 ? TMC_FACE.TMC_FACE_2 : TMC_FACE.TMC_FACE_1;
        }

        public void TurnAroundIfUpsideDown()
        {
            if (_face == TMC_FACE.TMC_FACE_2)
            {
                ChangeFace();
            }
        }

        public TMC_FACE GetFace()
        {
            return _face;
        }

        /// <summary>
        /// The simulated telescope is always on target, so these leave its direction as it is.
        /// </summary>
        public void FineAdjust()
        {
        }

        public void LockIn()
        {
        }

        public void SearchNextPrism(bool clockWise)
        {
        }

        #endregion

        #region Connection and status

        public bool ComPortIsOpen => _comPortIsOpen;

        public bool ValidateTransactionIdentifier { get; set; }

        public MeasureMode MeasureMode { get; set; }

        public bool IsSimulated => true;

        /// <summary>
        /// No serial port is used; opening and closing only connect and disconnect the simulator.
        /// </summary>
        public void OpenPort(string portName)
        {
            _comPortIsOpen = true;
        }

        public void ClosePort()
        {
            _comPortIsOpen = false;
        }

        /// <summary>
        /// Answers while connected, and fails like a closed port otherwise.
        /// </summary>
        public void PingTotalStation(LogMode logMode = LogMode.Enabled)
        {
            if (!_comPortIsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
        }

        /// <summary>
        /// The simulated instrument stands level.
        /// </summary>
        public bool IsInclinationOk(LogMode logMode = LogMode.Enabled)
        {
            return true;
        }

        public bool IsMeasuredInclinationAngleWithinAcceptance()
        {
            return true;
        }

        public CheckPowerResult CheckPower(LogMode logMode = LogMode.Enabled)
        {
            return new CheckPowerResult();
        }

        public int GetInstrumentNumber()
        {
            return 1;
        }

        public string GetInstrumentName()
        {
            return "Simulator";
        }

        public DeviceConfiguration GetDeviceConfiguration()
        {
            var deviceConfiguration = new DeviceConfiguration { DeviceTypes = DeviceTypeLibrary.GetDeviceTypes() };
            foreach (var deviceType in deviceConfiguration.DeviceTypes)
            {
                deviceType.Available = (SimulatedAbilities & deviceType.DeviceTypeEnum) == deviceType.DeviceTypeEnum;
            }
            deviceConfiguration.DeviceClass = DeviceClassLibrary.GetDeviceClasses().Single(x => x.DeviceClassEnum == SimulatedDeviceClass);
            deviceConfiguration.DeviceClassId = (int)SimulatedDeviceClass;
            return deviceConfiguration;
        }

        public CapabilitiesResult Capabilities => new CapabilitiesCollector().Collect(GetDeviceConfiguration());

        public FirmwareVersion GetFirmwareVersion()
        {
            return new FirmwareVersion { Release = 1, Version = 0, SubVersion = 0 };
        }

        public FirmwareVersion GetGeoComVersion()
        {
            return new FirmwareVersion { Release = 1, Version = 0, SubVersion = 0 };
        }

        public bool HasGeoComRoboticLicense()
        {
            return true;
        }

        public double GetInternalTemperature()
        {
            return 20.0;
        }

        public DateTime GetMaintenanceEnd()
        {
            return _maintenanceEnd;
        }

        public AUT_ReadTol GetPositioningTolerances()
        {
            return new AUT_ReadTol { ToleranceHz = 0.0001, ToleranceV = 0.0001 };
        }

        /// <summary>
        /// The simulator has a radio handle; a new channel is set in base mode, as the instrument
        /// command does.
        /// </summary>
        public void SetTotalStationChannel(int channel)
        {
            _radioChannel = channel;
            _radioChannelMode = CSV_CHANNELMODE.Base;
        }

        public ChannelStatus GetTotalStationChannelStatus()
        {
            return new ChannelStatus { Number = _radioChannel, Mode = _radioChannelMode };
        }

        #endregion

        #region Settings with no effect on the simulated readings

        public void TurnOnLaserPointer(bool keepOn)
        {
        }

        public void TurnOffLaserPointer()
        {
        }

        public void ActivateHandleCommunication(int deviceClassId)
        {
        }

        public void InitTotalStation()
        {
        }

        public void SetPrismCustom(double prismConstant)
        {
        }

        public void SetPrismSettings(PrismSettings prismSettings)
        {
        }

        public void SetPrismType(BAP_PRISMTYPE prismType)
        {
        }

        public void SetReflectorLess()
        {
        }

        public void SendCommandString(string commandString)
        {
        }

        public void InitiateInclinationCheckAndTurnOnLaserLot()
        {
        }

        public void TurnOffLaserLot()
        {
        }

        public void SetCalibrationSrvHzCol(TMC_SRV_HZ_COL srvHzCol)
        {
        }

        public void SetCalibrationSrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex)
        {
        }

        public void SetCalibrationSrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex)
        {
        }

        public void DetermineCollAxis(TMC_FACE face)
        {
        }

        public void SetCalibrationSrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis)
        {
        }

        public void ClearMeasure()
        {
        }

        public void SetDoublePrecision(int precision)
        {
        }

        public void SetPositioningTimeout(int hzTimeout, int vTimeout)
        {
        }

        public void SetSecurityKey(string license)
        {
        }

        public void LoadFirmware(string fileName)
        {
        }

        #endregion
    }
}
