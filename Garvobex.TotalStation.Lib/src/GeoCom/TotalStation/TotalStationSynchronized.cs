/*
 * Wraps one ITotalStation and forwards each member to it through a lock statement on a single
 * private object, passing arguments through and returning results unchanged. A lock is held only
 * for one forwarded call, so a sequence such as reading an angle and then setting the orientation
 * from it, as TotalStationToolbox does, is not atomic: another thread may run a call in between.
 * The lock statement releases the monitor in a finally block, so an exception from the wrapped
 * station reaches the caller without leaving the lock held. Monitor locks are reentrant, so the
 * same thread can take the lock again without blocking.
 */
using System;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation
{
    /// <summary>
    /// Decorator that lets only one call at a time reach the station it wraps: the connection
    /// poller thread and the measuring thread share one station, and a GeoCom command and its reply
    /// must not interleave with another. Every member, properties included, takes the same lock.
    /// </summary>
    public class TotalStationSynchronized : ITotalStation
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so the lock guards the calls into the
        /// station rather than the reference itself.
        /// </summary>
        private readonly ITotalStation _totalStation;
        /// <summary>
        /// Private, so no outside code can lock on it and stall the station. A long call such as
        /// positioning or a prism search keeps every other member waiting, even a plain property
        /// read, until it returns.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// There is no null check: a null station only fails at the first forwarded call, as a
        /// NullReferenceException thrown inside the lock.
        /// </summary>
        public TotalStationSynchronized(ITotalStation totalStation)
        {
            _totalStation = totalStation;
        }

        public void ActivateHandleCommunication(int deviceClassId)
        {
            lock (_lock)
            {
                _totalStation.ActivateHandleCommunication(deviceClassId);
            }
        }

        /// <summary>
        /// Default values of optional parameters are taken from the static type at the call site,
        /// so a caller holding an ITotalStation gets the interface's default, not this one. The
        /// chosen value is always passed on explicitly.
        /// </summary>
        public void PingTotalStation(LogMode logMode = LogMode.Enabled)
        {
            lock (_lock)
            {
                _totalStation.PingTotalStation(logMode);
            }
        }

        public bool IsInclinationOk(LogMode logMode = LogMode.Enabled)
        {
            lock (_lock)
            {
                return _totalStation.IsInclinationOk(logMode);
            }
        }

        public CheckPowerResult CheckPower(LogMode logMode = LogMode.Enabled)
        {
            lock (_lock)
            {
                return _totalStation.CheckPower(logMode);
            }
        }

        public int GetInstrumentNumber()
        {
            lock (_lock)
            {
                return _totalStation.GetInstrumentNumber();
            }
        }

        public string GetInstrumentName()
        {
            lock (_lock)
            {
                return _totalStation.GetInstrumentName();
            }
        }

        public DeviceConfiguration GetDeviceConfiguration()
        {
            lock (_lock)
            {
                return _totalStation.GetDeviceConfiguration();
            }
        }

        public FirmwareVersion GetFirmwareVersion()
        {
            lock (_lock)
            {
                return _totalStation.GetFirmwareVersion();
            }
        }

        /// <summary>
        /// Even this state read waits for any command in progress, so a poller reading it may block
        /// for the whole length of a measurement.
        /// </summary>
        public bool ComPortIsOpen
        {
            get { lock (_lock) { return _totalStation.ComPortIsOpen; } }
        }

        public bool ValidateTransactionIdentifier
        {
            get { lock (_lock) { return _totalStation.ValidateTransactionIdentifier; } }
            // Writes take the lock like reads do, so the flag never changes while another member's
            // call is running inside the lock.
            set { lock (_lock) { _totalStation.ValidateTransactionIdentifier = value; } }
        }

        /// <summary>
        /// Fine adjustment and locking in move the instrument, and they hold the lock until the
        /// wrapped call returns.
        /// </summary>
        public void FineAdjust()
        {
            lock (_lock)
            {
                _totalStation.FineAdjust();
            }
        }

        public void InitTotalStation()
        {
            lock (_lock)
            {
                _totalStation.InitTotalStation();
            }
        }

        public void LockIn()
        {
            lock (_lock)
            {
                _totalStation.LockIn();
            }
        }

        /// <summary>
        /// The angles are forwarded as given; any wrapping into range or choice of face is left to
        /// the wrapped station.
        /// </summary>
        public void MakePositioning(double horizontalAngle, double verticalAngle)
        {
            lock (_lock)
            {
                _totalStation.MakePositioning(horizontalAngle, verticalAngle);
            }
        }

        /// <summary>
        /// The result is produced and returned inside the lock, and the lock is released as the
        /// method returns.
        /// </summary>
        public MeasureAngleResult MeasureAngle()
        {
            lock (_lock)
            {
                return _totalStation.MeasureAngle();
            }
        }

        /// <summary>
        /// All three MeasurePoint overloads map one to one onto the wrapped overloads, so prism and
        /// fine-adjust handling stays with the wrapped station.
        /// </summary>
        public AcPoint MeasurePoint(bool fineAdjust)
        {
            lock (_lock)
            {
                return _totalStation.MeasurePoint(fineAdjust);
            }
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings)
        {
            lock (_lock)
            {
                return _totalStation.MeasurePoint(prismSettings);
            }
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings, bool fineAdjust)
        {
            lock (_lock)
            {
                return _totalStation.MeasurePoint(prismSettings, fineAdjust);
            }
        }

        /// <summary>
        /// Opening and closing the port are serialized with commands, so a close cannot cut in
        /// between a command and its reply through this wrapper.
        /// </summary>
        public void OpenPort(string portName)
        {
            lock (_lock)
            {
                _totalStation.OpenPort(portName);
            }
        }

        public void ClosePort()
        {
            lock (_lock)
            {
                _totalStation.ClosePort();
            }
        }

        public void SearchNextPrism(bool clockWise)
        {
            lock (_lock)
            {
                _totalStation.SearchNextPrism(clockWise);
            }
        }

        /// <summary>
        /// nrOfTries is passed on explicitly, so the wrapped station's own default for it is never
        /// used.
        /// </summary>
        public void SearchWindowForPrism(SearchWindow searchWindow, int nrOfTries = 1)
        {
            lock (_lock)
            {
                _totalStation.SearchWindowForPrism(searchWindow, nrOfTries);
            }
        }

        /// <summary>
        /// Only this call is guarded. A caller that computes the new angle from an earlier
        /// MeasureAngle reads and writes under two separate holds of the lock.
        /// </summary>
        public void SetHorizontalOrientationAngle(double horizontalOrientationAngle)
        {
            lock (_lock)
            {
                _totalStation.SetHorizontalOrientationAngle(horizontalOrientationAngle);
            }
        }

        public void TurnOnLaserPointer(bool keepOn)
        {
            lock (_lock)
            {
                _totalStation.TurnOnLaserPointer(keepOn);
            }
        }

        public void TurnOffLaserPointer()
        {
            lock (_lock)
            {
                _totalStation.TurnOffLaserPointer();
            }
        }

        public void SetPrismCustom(double prismConstant)
        {
            lock (_lock)
            {
                _totalStation.SetPrismCustom(prismConstant);
            }
        }

        public void SetPrismSettings(PrismSettings prismSettings)
        {
            lock (_lock)
            {
                _totalStation.SetPrismSettings(prismSettings);
            }
        }

        public void SetPrismType(BAP_PRISMTYPE prismType)
        {
            lock (_lock)
            {
                _totalStation.SetPrismType(prismType);
            }
        }

        public void SetReflectorLess()
        {
            lock (_lock)
            {
                _totalStation.SetReflectorLess();
            }
        }

        /// <summary>
        /// Setting the channel and reading its status are separate calls, so a status read on
        /// another thread may come before or after the change.
        /// </summary>
        public void SetTotalStationChannel(int channel)
        {
            lock (_lock)
            {
                _totalStation.SetTotalStationChannel(channel);
            }
        }

        public ChannelStatus GetTotalStationChannelStatus()
        {
            lock (_lock)
            {
                return _totalStation.GetTotalStationChannelStatus();
            }
        }

        /// <summary>
        /// Raw command strings pass through the same lock, so they cannot interleave with the typed
        /// commands.
        /// </summary>
        public void SendCommandString(string commandString)
        {
            lock (_lock)
            {
                _totalStation.SendCommandString(commandString);
            }
        }

        /// <summary>
        /// Forwarded as one call, so whatever the wrapped station does inside it, such as the
        /// simulator reading its current angle and then setting the orientation, runs under a
        /// single hold of the lock.
        /// </summary>
        public void SetCurrentPositionAsOrigo()
        {
            lock (_lock)
            {
                _totalStation.SetCurrentPositionAsOrigo();
            }
        }

        /// <summary>
        /// Each read asks the wrapped station again; in the simulator that builds a new result from
        /// the device configuration every time.
        /// </summary>
        public CapabilitiesResult Capabilities
        {
            get { lock (_lock) { return _totalStation.Capabilities; } }
        }

        public MeasureMode MeasureMode
        {
            get { lock (_lock) { return _totalStation.MeasureMode; } }
            set { lock (_lock) { _totalStation.MeasureMode = value; } }
        }

        /// <summary>
        /// Locked like every other member, so even this read waits for a command in progress.
        /// </summary>
        public bool IsSimulated
        {
            get { lock (_lock) { return _totalStation.IsSimulated; } }
        }

        /// <summary>
        /// The face check and the turn happen inside one wrapped call under one hold, whereas a
        /// caller that runs GetFace and then ChangeFace holds the lock twice.
        /// </summary>
        public void TurnAroundIfUpsideDown()
        {
            lock (_lock)
            {
                _totalStation.TurnAroundIfUpsideDown();
            }
        }

        public void InitiateInclinationCheckAndTurnOnLaserLot()
        {
            lock (_lock)
            {
                _totalStation.InitiateInclinationCheckAndTurnOnLaserLot();
            }
        }

        public bool IsMeasuredInclinationAngleWithinAcceptance()
        {
            lock (_lock)
            {
                return _totalStation.IsMeasuredInclinationAngleWithinAcceptance();
            }
        }

        public void TurnOffLaserLot()
        {
            lock (_lock)
            {
                _totalStation.TurnOffLaserLot();
            }
        }

        /// <summary>
        /// One reading per call; a queued simulator value is used up by each call, whichever thread
        /// makes it.
        /// </summary>
        public TMC_GET_ANGLE_2 GetAngle2Raw()
        {
            lock (_lock)
            {
                return _totalStation.GetAngle2Raw();
            }
        }

        /// <summary>
        /// Two threads calling this in turn each flip the face, so the end face depends on how many
        /// calls were made, not on their order.
        /// </summary>
        public void ChangeFace()
        {
            lock (_lock)
            {
                _totalStation.ChangeFace();
            }
        }

        public TMC_GET_INCLINE_INDEX GetInclineIndexErrors()
        {
            lock (_lock)
            {
                return _totalStation.GetInclineIndexErrors();
            }
        }

        public TMC_GET_ANGLE_V_INDEX GetVerticalIndexError()
        {
            lock (_lock)
            {
                return _totalStation.GetVerticalIndexError();
            }
        }

        public TMC_GET_ANGLE_COL_FAULT GetHorizontalCollimationError()
        {
            lock (_lock)
            {
                return _totalStation.GetHorizontalCollimationError();
            }
        }

        /// <summary>
        /// The calibration setters forward their structures as they are; the values are not checked
        /// here.
        /// </summary>
        public void SetCalibrationSrvHzCol(TMC_SRV_HZ_COL srvHzCol)
        {
            lock (_lock)
            {
                _totalStation.SetCalibrationSrvHzCol(srvHzCol);
            }
        }

        public void SetCalibrationSrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex)
        {
            lock (_lock)
            {
                _totalStation.SetCalibrationSrvVerIndex(srvVerIndex);
            }
        }

        public void SetCalibrationSrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex)
        {
            lock (_lock)
            {
                _totalStation.SetCalibrationSrvInclineIndex(srvInclineIndex);
            }
        }

        public void DetermineCollAxis(TMC_FACE face)
        {
            lock (_lock)
            {
                _totalStation.DetermineCollAxis(face);
            }
        }

        public TMC_GET_ANGLE_AXIS_FAULT GetAngleAxisFault()
        {
            lock (_lock)
            {
                return _totalStation.GetAngleAxisFault();
            }
        }

        public void SetCalibrationSrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis)
        {
            lock (_lock)
            {
                _totalStation.SetCalibrationSrvTiltAxis(srvTiltAxis);
            }
        }

        public AUT_ReadTol GetPositioningTolerances()
        {
            lock (_lock)
            {
                return _totalStation.GetPositioningTolerances();
            }
        }

        /// <summary>
        /// Clearing is serialized with measuring, so it cannot run in the middle of another
        /// thread's measurement.
        /// </summary>
        public void ClearMeasure()
        {
            lock (_lock)
            {
                _totalStation.ClearMeasure();
            }
        }

        public TMC_FACE GetFace()
        {
            lock (_lock)
            {
                return _totalStation.GetFace();
            }
        }

        public void SetDoublePrecision(int precision)
        {
            lock (_lock)
            {
                _totalStation.SetDoublePrecision(precision);
            }
        }

        public void SetPositioningTimeout(int hzTimeout, int vTimeout)
        {
            lock (_lock)
            {
                _totalStation.SetPositioningTimeout(hzTimeout, vTimeout);
            }
        }

        public bool HasGeoComRoboticLicense()
        {
            lock (_lock)
            {
                return _totalStation.HasGeoComRoboticLicense();
            }
        }

        public double GetInternalTemperature()
        {
            lock (_lock)
            {
                return _totalStation.GetInternalTemperature();
            }
        }

        public FirmwareVersion GetGeoComVersion()
        {
            lock (_lock)
            {
                return _totalStation.GetGeoComVersion();
            }
        }

        /// <summary>
        /// Even values that the simulator keeps in a field are read under the lock, so timing is
        /// the same as for a real instrument.
        /// </summary>
        public DateTime GetMaintenanceEnd()
        {
            lock (_lock)
            {
                return _totalStation.GetMaintenanceEnd();
            }
        }

        /// <summary>
        /// The license string is forwarded unchanged and unlogged by this wrapper.
        /// </summary>
        public void SetSecurityKey(string license)
        {
            lock (_lock)
            {
                _totalStation.SetSecurityKey(license);
            }
        }

        /// <summary>
        /// The lock is held for the whole load, so every other thread waits until it returns or
        /// throws.
        /// </summary>
        public void LoadFirmware(string fileName)
        {
            lock (_lock)
            {
                _totalStation.LoadFirmware(fileName);
            }
        }
    }
}
