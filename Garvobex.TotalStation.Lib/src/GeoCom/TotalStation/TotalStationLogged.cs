/*
 * Wraps another ITotalStation and writes a trace of its calls to an ILogger, then hands each call
 * to the wrapped station and returns its result unchanged. Most methods log a separator and the
 * method name and then forward. Some also log their arguments, or fields of the returned value
 * once the call comes back. The three methods taking a LogMode set the logger's IsLogging flag for
 * the length of the call and switch it back on afterwards, which lets repeated checks run without
 * filling the log. Properties, the calibration methods and the raw-angle and index-error getters
 * forward with no log entry at all.
 */
using System;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation
{
    public class TotalStationLogged : ITotalStation
    {
        /// <summary>
        /// Inner implementation that does the real work; every member ends in a call to it, and
        /// return values pass back as received.
        /// </summary>
        private ITotalStation _totalStation;
        /// <summary>
        /// Its IsLogging flag is changed by some methods below, so any other code holding the same
        /// logger instance sees the change while such a call runs.
        /// </summary>
        private ILogger _logger;

        /// <summary>
        /// Neither argument is checked; both are stored as given and used on every later call.
        /// </summary>
        public TotalStationLogged(ITotalStation totalStation, ILogger logger)
        {
            _logger = logger;
            _totalStation = totalStation;
        }


        public void ActivateHandleCommunication(int deviceClassId)
        {
            // A separator comes first so that each call's lines stay grouped under one heading in
            // the log.
            _logger.LogSeparator();
            _logger.LogLine($"ActivateHandleCommunication");
            _totalStation.ActivateHandleCommunication(deviceClassId);
        }

        public void PingTotalStation(LogMode logMode)
        {
            // LogMode.Enabled keeps logging on; any other value silences the separator, name and
            // result lines written below for this call.
            _logger.IsLogging = logMode == LogMode.Enabled;
            _logger.LogSeparator();
            _logger.LogLine($"PingTotalStation");
            _totalStation.PingTotalStation(logMode);
            // Reached only if the inner ping returns without throwing, so this line marks a
            // completed ping.
            _logger.LogLine("Ping Success!");
            // Set back to true, not to the value it held before the call, once the inner call has
            // returned.
            _logger.IsLogging = true;
        }

        public bool IsInclinationOk(LogMode logMode)
        {
            bool result = true;
            _logger.IsLogging = logMode == LogMode.Enabled;
            _logger.LogSeparator();
            _logger.LogLine($"IsInclinationOk");
            result = _totalStation.IsInclinationOk(logMode);
            // The bool is written as True or False after the inner check, so the line records the
            // instrument's answer.
            _logger.LogLine("Inclination ok = " + result.ToString());
            _logger.IsLogging = true;

            return result;
        }

        public CheckPowerResult CheckPower(LogMode logMode)
        {
            CheckPowerResult res = null;
            _logger.IsLogging = logMode == LogMode.Enabled;
            _logger.LogSeparator();
            _logger.LogLine($"CheckPower");
            res = _totalStation.CheckPower(logMode);
            // Both fields are read from the result after the inner call, so the log shows what was
            // reported rather than what was requested.
            _logger.LogLine("BatteryStatus: " + res.BatteryStatus.ToString());
            _logger.LogLine("Capacity:" + res.Capacity.ToString());
            _logger.IsLogging = true;

            return res;
        }

        public int GetInstrumentNumber()
        {
            _logger.LogSeparator();
            _logger.LogLine("GetInstrumentNumber");
            return _totalStation.GetInstrumentNumber();
        }

        public string GetInstrumentName()
        {
            _logger.LogSeparator();
            _logger.LogLine("GetInstrumentName");
            return _totalStation.GetInstrumentName();
        }

        public DeviceConfiguration GetDeviceConfiguration()
        {
            _logger.LogSeparator();
            _logger.LogLine("GetDeviceConfiguration");
            var cfg = _totalStation.GetDeviceConfiguration();
            // Writes the class description and then one line per device type, giving its
            // description and availability, for example a line ending in ": True" for an available
            // type.
            _logger.LogLine("Class: " + cfg.DeviceClass.Description);
            foreach (var type in cfg.DeviceTypes)
            {
                _logger.LogLine(type.Description + ": " + type.Available.ToString());
            }
            return cfg;
        }

        public FirmwareVersion GetFirmwareVersion()
        {
            _logger.LogSeparator();
            _logger.LogLine("GetFirmwareVersion");
            return _totalStation.GetFirmwareVersion();
        }

        /// <summary>
        /// Forwarded with no log entry, as is the ValidateTransactionIdentifier get and set below.
        /// </summary>
        public bool ComPortIsOpen => _totalStation.ComPortIsOpen;

        public bool ValidateTransactionIdentifier { get => _totalStation.ValidateTransactionIdentifier; set => _totalStation.ValidateTransactionIdentifier = value; }

        public void FineAdjust()
        {
            _logger.LogSeparator();
            _logger.LogLine("FineAdjust");
            _totalStation.FineAdjust();
        }

        public void InitTotalStation()
        {
            _logger.LogSeparator();
            _logger.LogLine("InitTotalStation");
            _totalStation.InitTotalStation();
        }

        public void LockIn()
        {
            _logger.LogSeparator();
            _logger.LogLine("LockIn");
            _totalStation.LockIn();
        }

        public void MakePositioning(double horizontalAngle, double verticalAngle)
        {
            _logger.LogSeparator();
            _logger.LogLine("MakePositioning");
            // These angles use the current culture's ToString, so the decimal separator follows
            // the machine's locale, unlike MeasureAngle below, which logs with the invariant
            // culture.
            _logger.LogLine("horizontalAngle: " + horizontalAngle.ToString());
            _logger.LogLine("verticalAngle: " + verticalAngle.ToString());
            _totalStation.MakePositioning(horizontalAngle, verticalAngle);
        }

        public MeasureAngleResult MeasureAngle()
        {
            _logger.LogSeparator();
            _logger.LogLine("MeasureAngle");
            var r = _totalStation.MeasureAngle();
            // The invariant culture keeps '.' as the decimal separator, so the logged measurement
            // reads the same on any machine locale.
            _logger.LogLine("HorizontalAngle: " + r.HorizontalAngle.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _logger.LogLine("VerticalAngle: " + r.VerticalAngle.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _logger.LogLine("SlopeDistance: " + r.SlopeDistance.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _logger.LogLine("SlopeDistanceIsValid: " + r.SlopeDistanceIsValid.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return r;
        }

        public AcPoint MeasurePoint(bool fineAdjust)
        {
            _logger.LogSeparator();
            _logger.LogLine("MeasurePoint");
            var p = _totalStation.MeasurePoint(fineAdjust);
            // The point is logged only after the inner measurement returns, so the line shows the
            // coordinates actually measured.
            _logger.LogLine(p.ToString(true));
            return p;
        }

        /// <summary>
        /// Both prism-setting overloads forward directly, so measurements taken through them leave
        /// no entry in the log.
        /// </summary>
        public AcPoint MeasurePoint(PrismSettings prismSettings)
        {
            return _totalStation.MeasurePoint(prismSettings);
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings, bool fineAdjust)
        {
            return _totalStation.MeasurePoint(prismSettings, fineAdjust);
        }

        /// <summary>
        /// The port name is not logged, only the attempt and, once the inner call returns, the
        /// success line.
        /// </summary>
        public void OpenPort(string portName)
        {
            _logger.LogSeparator();
            _logger.LogLine("OpenPort...");
            _totalStation.OpenPort(portName);
            _logger.LogLine("OpenPort Success!");
        }

        public void ClosePort()
        {
            _logger.LogSeparator();
            _logger.LogLine("ClosePort");
            _totalStation.ClosePort();
        }

        public void SearchNextPrism(bool clockWise)
        {
            _logger.LogSeparator();
            _logger.LogLine("SearchNextPrism");
            _totalStation.SearchNextPrism(clockWise);
        }

        /// <summary>
        /// nrOfTries defaults to 1 when called through this class; it is forwarded but not logged,
        /// while the four window values are logged with current culture formatting.
        /// </summary>
        public void SearchWindowForPrism(SearchWindow searchWindow, int nrOfTries = 1)
        {
            _logger.LogSeparator();
            _logger.LogLine("SearchWindowForPrism");
            _logger.LogLine("centerHorizontalAngle: " + searchWindow.CenterHorizontalAngle.ToString());
            _logger.LogLine("centerVerticalAngle: " + searchWindow.CenterVerticalAngle.ToString());
            _logger.LogLine("horizontalRange: " + searchWindow.HorizontalRange.ToString());
            _logger.LogLine("verticalRange: " + searchWindow.VerticalRange.ToString());
            _totalStation.SearchWindowForPrism(searchWindow, nrOfTries);
        }

        public void SetHorizontalOrientationAngle(double horizontalOrientationAngle)
        {
            _logger.LogSeparator();
            _logger.LogLine("SetHorizontalOrientationAngle");
            _totalStation.SetHorizontalOrientationAngle(horizontalOrientationAngle);
        }

        public void TurnOnLaserPointer(bool keepOn)
        {
            // keepOn is placed in the logged text, e.g. "TurnOnLaserPointer, keep on: True".
            _logger.LogSeparatorAndLine($"TurnOnLaserPointer, keep on: {keepOn}");
            _totalStation.TurnOnLaserPointer(keepOn);
        }

        public void TurnOffLaserPointer()
        {
            _logger.LogSeparatorAndLine($"TurnOffLaserPointer");
            _totalStation.TurnOffLaserPointer();
        }

        public void SetPrismCustom(double prismConstant)
        {
            _logger.LogSeparator();
            _logger.LogLine("SetPrismCustom");
            // Only the method name is logged; the prism constant itself does not appear.
            _totalStation.SetPrismCustom(prismConstant);
        }

        public void SetPrismSettings(PrismSettings prismSettings)
        {
            _logger.LogSeparator();
            _logger.LogLine("SetPrismSettings");
            _totalStation.SetPrismSettings(prismSettings);
        }

        public void SetPrismType(BAP_PRISMTYPE prismType)
        {
            _logger.LogSeparator();
            _logger.LogLine("SetPrismType");
            _totalStation.SetPrismType(prismType);
        }

        public void SetReflectorLess()
        {
            _logger.LogSeparator();
            _logger.LogLine("SetReflectorLess");
            _totalStation.SetReflectorLess();
        }

        public void SetTotalStationChannel(int channel)
        {
            _logger.LogSeparator();
            _logger.LogLine("SetTotalStationChannel");
            _totalStation.SetTotalStationChannel(channel);
        }

        public ChannelStatus GetTotalStationChannelStatus()
        {
            _logger.LogSeparator();
            _logger.LogLine("GetTotalStationChannelStatus");
            return _totalStation.GetTotalStationChannelStatus();
        }

        /// <summary>
        /// The command string text is not written to the log, only the method name.
        /// </summary>
        public void SendCommandString(string commandString)
        {
            _logger.LogSeparator();
            _logger.LogLine("SendCommandString");
            _totalStation.SendCommandString(commandString);
        }

        public void SetCurrentPositionAsOrigo()
        {
            _logger.LogSeparatorAndLine("SetCurrentPositionAsOrigo");
            _totalStation.SetCurrentPositionAsOrigo();
        }

        /// <summary>
        /// Logs on every read of the property, so code that reads Capabilities repeatedly writes
        /// one entry per read.
        /// </summary>
        public CapabilitiesResult Capabilities { get { _logger.LogSeparatorAndLine("Capabilities"); return _totalStation.Capabilities; } }

        /// <summary>
        /// MeasureMode and IsSimulated are forwarded with no logging.
        /// </summary>
        public MeasureMode MeasureMode { get => _totalStation.MeasureMode; set => _totalStation.MeasureMode = value; }

        public bool IsSimulated => _totalStation.IsSimulated;

        public void TurnAroundIfUpsideDown()
        {
            _logger.LogSeparatorAndLine("TurnAroundIfUpsideDown");
            _totalStation.TurnAroundIfUpsideDown();
        }

        /// <summary>
        /// Forwarded without any log entry. TurnOffLaserLot, the raw angle and index-error getters,
        /// DetermineCollAxis and the calibration setters below are forwarded the same way.
        /// </summary>
        public void InitiateInclinationCheckAndTurnOnLaserLot()
        {
            _totalStation.InitiateInclinationCheckAndTurnOnLaserLot();
        }

        public bool IsMeasuredInclinationAngleWithinAcceptance()
        {
            _logger.LogSeparatorAndLine("IsMeasuredInclinationAngleWithinAcceptance");
            return _totalStation.IsMeasuredInclinationAngleWithinAcceptance();
        }

        public void TurnOffLaserLot()
        {
            _totalStation.TurnOffLaserLot();
        }

        public TMC_GET_ANGLE_2 GetAngle2Raw()
        {
            return _totalStation.GetAngle2Raw();
        }

        public void ChangeFace()
        {
            _logger.LogSeparatorAndLine("ChangeFace");
            _totalStation.ChangeFace();
        }

        public TMC_GET_INCLINE_INDEX GetInclineIndexErrors()
        {
            return _totalStation.GetInclineIndexErrors();
        }

        public TMC_GET_ANGLE_V_INDEX GetVerticalIndexError()
        {
            return _totalStation.GetVerticalIndexError();
        }

        public TMC_GET_ANGLE_COL_FAULT GetHorizontalCollimationError()
        {
            return _totalStation.GetHorizontalCollimationError();
        }

        /// <summary>
        /// Calibration values pass through untouched and are not recorded in the log.
        /// </summary>
        public void SetCalibrationSrvHzCol(TMC_SRV_HZ_COL srvHzCol)
        {
            _totalStation.SetCalibrationSrvHzCol(srvHzCol);
        }

        public void SetCalibrationSrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex)
        {
            _totalStation.SetCalibrationSrvVerIndex(srvVerIndex);
        }

        public void SetCalibrationSrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex)
        {
            _totalStation.SetCalibrationSrvInclineIndex(srvInclineIndex);
        }

        public void DetermineCollAxis(TMC_FACE face)
        {
            _totalStation.DetermineCollAxis(face);
        }

        public TMC_GET_ANGLE_AXIS_FAULT GetAngleAxisFault()
        {
            return _totalStation.GetAngleAxisFault();
        }

        public void SetCalibrationSrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis)
        {
            _totalStation.SetCalibrationSrvTiltAxis(srvTiltAxis);
        }

        /// <summary>
        /// From here to the end of the class, each call writes one separator-and-name entry and
        /// forwards; neither arguments nor results are logged.
        /// </summary>
        public AUT_ReadTol GetPositioningTolerances()
        {
            _logger.LogSeparatorAndLine("GetPositioningTolerances");
            return _totalStation.GetPositioningTolerances();
        }

        public void ClearMeasure()
        {
            _logger.LogSeparatorAndLine("ClearMeasure");
            _totalStation.ClearMeasure();
        }

        public TMC_FACE GetFace()
        {
            _logger.LogSeparatorAndLine("GetFace");
            return _totalStation.GetFace();
        }

        public void SetDoublePrecision(int precision)
        {
            _logger.LogSeparatorAndLine("SetDoublePrecision");
            _totalStation.SetDoublePrecision(precision);
        }

        public void SetPositioningTimeout(int hzTimeout, int vTimeout)
        {
            _logger.LogSeparatorAndLine("SetPositioningTimeout");
            _totalStation.SetPositioningTimeout(hzTimeout, vTimeout);
        }

        public bool HasGeoComRoboticLicense()
        {
            _logger.LogSeparatorAndLine("HasGeoComRoboticLicense");
            return _totalStation.HasGeoComRoboticLicense();
        }

        public double GetInternalTemperature()
        {
            _logger.LogSeparatorAndLine("GetInternalTemperature");
            return _totalStation.GetInternalTemperature();
        }

        public FirmwareVersion GetGeoComVersion()
        {
            _logger.LogSeparatorAndLine("GetGeoComVersion");
            return _totalStation.GetGeoComVersion();
        }

        public DateTime GetMaintenanceEnd()
        {
            _logger.LogSeparatorAndLine("GetMaintenanceEnd");
            return _totalStation.GetMaintenanceEnd();
        }

        /// <summary>
        /// The license string is not written to the log, only the method name.
        /// </summary>
        public void SetSecurityKey(string license)
        {
            _logger.LogSeparatorAndLine("SetSecurityKey");
            _totalStation.SetSecurityKey(license);
        }

        /// <summary>
        /// The file name is not logged.
        /// </summary>
        public void LoadFirmware(string fileName)
        {
            _logger.LogSeparatorAndLine("LoadFirmware");
            _totalStation.LoadFirmware(fileName);
        }
    }
}
