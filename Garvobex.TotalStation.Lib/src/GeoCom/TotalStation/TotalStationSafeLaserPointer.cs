/*
 * Wraps another ITotalStation so that a laser pointer turned on for one use does not stay on into
 * the next instrument operation. Two flags record whether the pointer was turned on through this
 * wrapper and whether any caller asked to keep it on. Most forwarded methods first run
 * CheckAndFixLaser, which switches the pointer off when it is on without a keep request, and only
 * then call the inner station. Port, ping, power, inclination-check and laser-lot-off calls, and
 * all properties, skip the check and forward directly.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using System;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation
{
    /// <summary>
    /// The flags are kept per instance, so two wrappers around the same inner station track the
    /// pointer independently.
    /// </summary>
    public class TotalStationSafeLaserPointer : ITotalStation
    {
        /// <summary>
        /// Set true by TurnOnLaserPointer and false by TurnOffLaserPointer or an automatic
        /// switch-off; it reflects only calls made through this wrapper.
        /// </summary>
        private bool _isLaserPointerOn;
        /// <summary>
        /// A lasting keep-on request: once any TurnOnLaserPointer(true) sets it, it stays true
        /// until TurnOffLaserPointer clears it.
        /// </summary>
        private bool _keepLaserOn;
        private readonly ITotalStation _totalStation;

        public TotalStationSafeLaserPointer(ITotalStation totalStation)
        {
            // Both flags start false, so the check does nothing until a turn-on has been seen.
            _totalStation = totalStation;
            _isLaserPointerOn = false;
            _keepLaserOn = false;
        }

        /// <summary>
        /// After TurnOnLaserPointer(false) the flags are on=true and keep=false, so the next
        /// checked call, e.g. MeasureAngle, first turns the pointer off. After
        /// TurnOnLaserPointer(true), keep is true and the pointer stays on across calls.
        /// </summary>
        private void CheckAndFixLaser()
        {
            if (_isLaserPointerOn && !_keepLaserOn)
            {
                _isLaserPointerOn = false;
                // Calls this class's own TurnOffLaserPointer, which also clears _keepLaserOn and
                // sends the off command to the inner station.
                TurnOffLaserPointer();
            }
        }
        public void TurnOnLaserPointer(bool keepOn)
        {
            _isLaserPointerOn = true;
            // OR-assignment means a later TurnOnLaserPointer(false) does not cancel an earlier
            // keep request; true followed by false leaves keep=true, so no automatic switch-off
            // happens.
            _keepLaserOn |= keepOn;
            // keepOn is forwarded as given, so the inner station sees the caller's value even when
            // the stored flag is already true.
            _totalStation.TurnOnLaserPointer(keepOn);
        }

        public void TurnOffLaserPointer()
        {
            // This is the only place that clears _keepLaserOn, so an explicit turn-off is needed
            // to end a keep-on request.
            _isLaserPointerOn = false;
            _keepLaserOn = false;
            _totalStation.TurnOffLaserPointer();
        }

        /// <summary>
        /// Property reads and writes skip the laser check, so reading state never switches the
        /// pointer off.
        /// </summary>
        public bool ComPortIsOpen => _totalStation.ComPortIsOpen;

        public bool ValidateTransactionIdentifier { get => _totalStation.ValidateTransactionIdentifier; set => _totalStation.ValidateTransactionIdentifier = value; }

        public CapabilitiesResult Capabilities => _totalStation.Capabilities;

        public MeasureMode MeasureMode { get => _totalStation.MeasureMode; set => _totalStation.MeasureMode = value; }

        public bool IsSimulated => _totalStation.IsSimulated;


        public void TurnAroundIfUpsideDown()
        {
            CheckAndFixLaser();
            _totalStation.TurnAroundIfUpsideDown();
        }

        public void InitiateInclinationCheckAndTurnOnLaserLot()
        {
            CheckAndFixLaser();
            _totalStation.InitiateInclinationCheckAndTurnOnLaserLot();
        }

        public bool IsMeasuredInclinationAngleWithinAcceptance()
        {
            CheckAndFixLaser();
            return _totalStation.IsMeasuredInclinationAngleWithinAcceptance();
        }

        /// <summary>
        /// No check here; turning the laser lot off leaves the pointer as it is.
        /// </summary>
        public void TurnOffLaserLot()
        {
            _totalStation.TurnOffLaserLot();
        }

        public TMC_GET_ANGLE_2 GetAngle2Raw()
        {
            CheckAndFixLaser();
            return _totalStation.GetAngle2Raw();
        }

        public void ChangeFace()
        {
            CheckAndFixLaser();
            _totalStation.ChangeFace();
        }

        public TMC_GET_INCLINE_INDEX GetInclineIndexErrors()
        {
            CheckAndFixLaser();
            return _totalStation.GetInclineIndexErrors();
        }

        public TMC_GET_ANGLE_V_INDEX GetVerticalIndexError()
        {
            CheckAndFixLaser();
            return _totalStation.GetVerticalIndexError();
        }

        public TMC_GET_ANGLE_COL_FAULT GetHorizontalCollimationError()
        {
            CheckAndFixLaser();
            return _totalStation.GetHorizontalCollimationError();
        }

        public void SetCalibrationSrvHzCol(TMC_SRV_HZ_COL srvHzCol)
        {
            CheckAndFixLaser();
            _totalStation.SetCalibrationSrvHzCol(srvHzCol);
        }

        public void SetCalibrationSrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex)
        {
            CheckAndFixLaser();
            _totalStation.SetCalibrationSrvVerIndex(srvVerIndex);
        }

        public void SetCalibrationSrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex)
        {
            CheckAndFixLaser();
            _totalStation.SetCalibrationSrvInclineIndex(srvInclineIndex);
        }

        public void DetermineCollAxis(TMC_FACE face)
        {
            CheckAndFixLaser();
            _totalStation.DetermineCollAxis(face);
        }

        public TMC_GET_ANGLE_AXIS_FAULT GetAngleAxisFault()
        {
            CheckAndFixLaser();
            return _totalStation.GetAngleAxisFault();
        }

        public void SetCalibrationSrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis)
        {
            CheckAndFixLaser();
            _totalStation.SetCalibrationSrvTiltAxis(srvTiltAxis);
        }

        public AUT_ReadTol GetPositioningTolerances()
        {
            CheckAndFixLaser();
            return _totalStation.GetPositioningTolerances();
        }

        public void ClearMeasure()
        {
            CheckAndFixLaser();
            _totalStation.ClearMeasure();
        }

        public TMC_FACE GetFace()
        {
            CheckAndFixLaser();
            return _totalStation.GetFace();
        }

        public void SetDoublePrecision(int precision)
        {
            CheckAndFixLaser();
            _totalStation.SetDoublePrecision(precision);
        }

        public void SetPositioningTimeout(int hzTimeout, int vTimeout)
        {
            CheckAndFixLaser();
            _totalStation.SetPositioningTimeout(hzTimeout, vTimeout);
        }

        public bool HasGeoComRoboticLicense()
        {
            CheckAndFixLaser();
            return _totalStation.HasGeoComRoboticLicense();
        }

        public double GetInternalTemperature()
        {
            CheckAndFixLaser();
            return _totalStation.GetInternalTemperature();
        }

        public FirmwareVersion GetGeoComVersion()
        {
            CheckAndFixLaser();
            return _totalStation.GetGeoComVersion();
        }

        public void ActivateHandleCommunication(int deviceClassId)
        {
            CheckAndFixLaser();
            _totalStation.ActivateHandleCommunication(deviceClassId);
        }

        /// <summary>
        /// The LogMode.Enabled default applies only when the call is made through this class's
        /// type, while calls through the interface use the interface's own defaults. The ping,
        /// inclination and power checks skip CheckAndFixLaser.
        /// </summary>
        public void PingTotalStation(LogMode logMode = LogMode.Enabled)
        {
            _totalStation.PingTotalStation(logMode);
        }

        public bool IsInclinationOk(LogMode logMode = LogMode.Enabled)
        {
            return _totalStation.IsInclinationOk(logMode);
        }

        public CheckPowerResult CheckPower(LogMode logMode = LogMode.Enabled)
        {
            return _totalStation.CheckPower(logMode);
        }

        public int GetInstrumentNumber()
        {
            CheckAndFixLaser();
            return _totalStation.GetInstrumentNumber();
        }

        public string GetInstrumentName()
        {
            CheckAndFixLaser();
            return _totalStation.GetInstrumentName();
        }

        public DeviceConfiguration GetDeviceConfiguration()
        {
            CheckAndFixLaser();
            return _totalStation.GetDeviceConfiguration();
        }

        public FirmwareVersion GetFirmwareVersion()
        {
            CheckAndFixLaser();
            return _totalStation.GetFirmwareVersion();
        }

        public void FineAdjust()
        {
            CheckAndFixLaser();
            _totalStation.FineAdjust();
        }

        public void InitTotalStation()
        {
            CheckAndFixLaser();
            _totalStation.InitTotalStation();
        }

        public void LockIn()
        {
            CheckAndFixLaser();
            _totalStation.LockIn();
        }

        /// <summary>
        /// The check runs before the inner call, so a pointer that was not kept on is off before
        /// the instrument moves.
        /// </summary>
        public void MakePositioning(double horizontalAngle, double verticalAngle)
        {
            CheckAndFixLaser();
            _totalStation.MakePositioning(horizontalAngle, verticalAngle);
        }


        public MeasureAngleResult MeasureAngle()
        {
            CheckAndFixLaser();
            return _totalStation.MeasureAngle();
        }

        /// <summary>
        /// Each MeasurePoint overload runs the check first, so a pointer that was not kept on is
        /// off before measuring.
        /// </summary>
        public AcPoint MeasurePoint(bool fineAdjust)
        {
            CheckAndFixLaser();
            return _totalStation.MeasurePoint(fineAdjust);
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings)
        {
            CheckAndFixLaser();
            return _totalStation.MeasurePoint(prismSettings);
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings, bool fineAdjust)
        {
            CheckAndFixLaser();
            return _totalStation.MeasurePoint(prismSettings, fineAdjust);
        }

        /// <summary>
        /// Opening and closing the port skip the check, so this wrapper sends no laser command
        /// around port changes.
        /// </summary>
        public void OpenPort(string portName)
        {
            _totalStation.OpenPort(portName);
        }

        public void ClosePort()
        {
            _totalStation.ClosePort();
        }

        public void SearchNextPrism(bool clockWise)
        {
            CheckAndFixLaser();
            _totalStation.SearchNextPrism(clockWise);
        }

        public void SearchWindowForPrism(SearchWindow searchWindow, int nrOfTries = 1)
        {
            CheckAndFixLaser();
            _totalStation.SearchWindowForPrism(searchWindow, nrOfTries);
        }


        public void SetHorizontalOrientationAngle(double horizontalOrientationAngle)
        {
            CheckAndFixLaser();
            _totalStation.SetHorizontalOrientationAngle(horizontalOrientationAngle);
        }


        public void SetPrismCustom(double prismConstant)
        {
            CheckAndFixLaser();
            _totalStation.SetPrismCustom(prismConstant);
        }


        public void SetPrismSettings(PrismSettings prismSettings)
        {
            CheckAndFixLaser();
            _totalStation.SetPrismSettings(prismSettings);
        }

        public void SetPrismType(BAP_PRISMTYPE prismType)
        {
            CheckAndFixLaser();
            _totalStation.SetPrismType(prismType);
        }

        public void SetReflectorLess()
        {
            CheckAndFixLaser();
            _totalStation.SetReflectorLess();
        }

        public void SetTotalStationChannel(int channel)
        {
            CheckAndFixLaser();
            _totalStation.SetTotalStationChannel(channel);
        }

        public ChannelStatus GetTotalStationChannelStatus()
        {
            CheckAndFixLaser();
            return _totalStation.GetTotalStationChannelStatus();
        }

        /// <summary>
        /// Raw command strings also pass the check first; the string itself is not inspected, so a
        /// laser command sent this way does not update either flag.
        /// </summary>
        public void SendCommandString(string commandString)
        {
            CheckAndFixLaser();
            _totalStation.SendCommandString(commandString);
        }

        public void SetCurrentPositionAsOrigo()
        {
            CheckAndFixLaser();
            _totalStation.SetCurrentPositionAsOrigo();
        }

        public DateTime GetMaintenanceEnd()
        {
            CheckAndFixLaser();
            return _totalStation.GetMaintenanceEnd();
        }

        public void SetSecurityKey(string license)
        {
            CheckAndFixLaser();
            _totalStation.SetSecurityKey(license);
        }

        /// <summary>
        /// Firmware loading also runs the check first, so a pointer that was not kept on is
        /// switched off before the load starts.
        /// </summary>
        public void LoadFirmware(string fileName)
        {
            CheckAndFixLaser();
            _totalStation.LoadFirmware(fileName);
        }
    }
}
