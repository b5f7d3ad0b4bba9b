/*
 * Exposes total station operations as single method calls, each turned into one or more GeoCom
 * commands on the injected handler. Most methods forward directly. Others run fixed sequences,
 * such as initialisation, prism selection with the matching ATR state, point measurement with
 * optional fine adjust, and prism search with retries. Several calls set a response timeout just
 * before the command it is meant for, since the setter applies to the next command. Measured
 * coordinates and device ability bits are turned into AcPoint and DeviceConfiguration here.
 */
using System;
using System.Linq;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security;

// ReSharper disable once CheckNamespace
namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation {
    public class TotalStationInstrument : ITotalStation {
        private readonly IGeoComHandler _geoComHandler;
        private readonly TotalStationAuthenticator _totalStationAuthenticator;
        private readonly ILogger _logger;

        public TotalStationInstrument(IGeoComHandler geoComHandler, TotalStationAuthenticator totalStationAuthenticator, ILogger logger) {
            _geoComHandler = geoComHandler;
            _totalStationAuthenticator = totalStationAuthenticator;
            _logger = logger;
        }

        public void OpenPort(string portName) { _geoComHandler.OpenPort(portName); }
        public void ClosePort() { _geoComHandler.ClosePort(); }
        public bool ComPortIsOpen => _geoComHandler.ComPortIsOpen;
        public bool ValidateTransactionIdentifier {
            get => _geoComHandler.ValidateTransactionIdentifier;
            set => _geoComHandler.ValidateTransactionIdentifier = value;
        }

        public void PingTotalStation(LogMode logMode = LogMode.Enabled) {
            // A 500 ms reply limit makes the ping fail quickly when the instrument does not
            // answer, instead of waiting the longer default.
            _geoComHandler.SetResponseTimeOutForNextCommand(500);
            _geoComHandler.COM_NullProc();
        }

        public bool IsInclinationOk(LogMode logMode) {
            _geoComHandler.SetResponseTimeOutForNextCommand(500);
            return _geoComHandler.UNSPEC_GetInclinationStatus() == UNSPEC_INCLINATIONSTATUS.INC_OK;
        }

        public CheckPowerResult CheckPower( LogMode logMode ) {
            _geoComHandler.SetResponseTimeOutForNextCommand( 500 );
            // These values are overwritten by the ref call; only capacity and battery status reach
            // the result, while power path and charging status are dropped.
            var nCapacity = 0;
            var ePowerPath = CSV_POWER_PATH.CSV_INTERNAL_POWER;
            var eChargingStatus = CSV_POWER_PATH.CSV_INTERNAL_POWER;
            var eBatteryStatus = BatteryStatus.Ok;
            _geoComHandler.CSV_CheckPower( ref nCapacity, ref ePowerPath, ref eChargingStatus, ref eBatteryStatus );
            return new CheckPowerResult {
                Capacity = nCapacity,
                BatteryStatus = eBatteryStatus
            };
        }

        public void InitTotalStation() {
            // A failed authentication is only logged, and initialisation goes on with the
            // remaining commands.
            var authenticationSuccessful = _totalStationAuthenticator.Authenticate();
            _logger.LogLine( authenticationSuccessful? "Totalstation authentication successful" : "Totalstation authentication failed, but continuing" );
            // ATR is switched off in this sequence, but the SetPrismType call at the end switches
            // it on again, because the 360 prism is not a tape type.
            _geoComHandler.CSV_GetSWVersion();
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_CLEAR, TMC_INCLINE_PRG.TMC_AUTO_INC);
            _geoComHandler.AUS_SetUserLockState(ON_OFF_TYPE.OFF);
            _geoComHandler.AUS_SetUserAtrState(ON_OFF_TYPE.OFF);
            _geoComHandler.TMC_SetEdmMode(EDM_MODE.EDM_SINGLE_STANDARD);
            _geoComHandler.BAP_SetMeasPrg(BAP_USER_MEASPRG.BAP_SINGLE_REF_STANDARD);
            ResetCoordinateSystem();
            _geoComHandler.TMC_SetInclineSwitch(ON_OFF_TYPE.ON);
            SetPrismType(BAP_PRISMTYPE.BAP_PRISM_360_GRZ7);
        }

        void ResetCoordinateSystem() {
            // All four station values are set to zero, so later coordinates are relative to the
            // station at the origin.
            var station = new TMC_STATION {dE0 = 0, dH0 = 0, dHi = 0, dN0 = 0};
            _geoComHandler.TMC_SetStation(station);
        }

        public void SetCurrentPositionAsOrigo() {
            ResetCoordinateSystem();
            // Zeroes both the station position and the horizontal orientation.
            SetHorizontalOrientationAngle(0);
        }

        public CapabilitiesResult Capabilities {
            get {
                // Each read of this property queries the device again; the result is not cached.
                var deviceConfiguration = GetDeviceConfiguration();
                CapabilitiesCollector capabilitiesCollector = new CapabilitiesCollector();
                return capabilitiesCollector.Collect(deviceConfiguration);
            }
        }

        public MeasureMode MeasureMode { get; set; }

        public bool IsSimulated => false;

        public void TurnAroundIfUpsideDown() {
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_CLEAR, TMC_INCLINE_PRG.TMC_MEA_INC);
            // Face 2 triggers a change of face with the same arguments that ChangeFace uses.
            if (_geoComHandler.TMC_GetFace() == TMC_FACE.TMC_FACE_2) {
                _geoComHandler.AUT_ChangeFace(AUT_POSMODE.AUT_NORMAL, AUT_ATRMODE.AUT_POSITION, BOOLE.FALSE);
            }
        }

        public void InitiateInclinationCheckAndTurnOnLaserLot() {
            _geoComHandler.AUS_SetUserLockState(ON_OFF_TYPE.OFF);
            // Lock and ATR are switched off both before and after the laser lot is switched on;
            // the values returned by the ATR state reads are not used.
            _geoComHandler.AUS_GetUserAtrState();
            _geoComHandler.AUS_SetUserAtrState(ON_OFF_TYPE.OFF);
            _geoComHandler.CSV_SwitchLasertLot(ON_OFF_TYPE.ON);
            _geoComHandler.AUS_SetUserLockState(ON_OFF_TYPE.OFF);
            _geoComHandler.AUS_GetUserAtrState();
            _geoComHandler.AUS_SetUserAtrState(ON_OFF_TYPE.OFF);
        }

        public bool IsMeasuredInclinationAngleWithinAcceptance() {
            bool IsInclinationBelowThreshold(TMC_ANGLE angle) {
                const double ThresholdInGon = 0.027;
                var incline = angle.Incline;

                // Both incline components arrive in radians and are compared in gon; each must lie
                // strictly between -0.027 and 0.027 gon, which is about 0.00042 rad.
                var crossInclineInGon = TsMath.RadiansToGon(incline.dCrossIncline);
                var lengthInclineInGon = TsMath.RadiansToGon(incline.dLengthIncline);

                return crossInclineInGon < ThresholdInGon && lengthInclineInGon < ThresholdInGon
                       && crossInclineInGon > -ThresholdInGon && lengthInclineInGon > -ThresholdInGon;
            }

            // A fresh incline measurement is taken first, so the check uses current data.
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_CLEAR, TMC_INCLINE_PRG.TMC_MEA_INC);
            return IsInclinationBelowThreshold(_geoComHandler.TMC_GetAngle1(TMC_INCLINE_PRG.TMC_MEA_INC));
        }

        public void TurnOffLaserLot() {
            _geoComHandler.CSV_SwitchLasertLot(ON_OFF_TYPE.OFF);
        }

        public TMC_GET_ANGLE_2 GetAngle2Raw() {
            return _geoComHandler.TMC_GetAngle2(TMC_INCLINE_PRG.TMC_AUTO_INC);
        }

        public void ChangeFace() {
            _geoComHandler.AUT_ChangeFace(AUT_POSMODE.AUT_NORMAL, AUT_ATRMODE.AUT_POSITION, BOOLE.FALSE);
        }

        public TMC_GET_INCLINE_INDEX GetInclineIndexErrors() {
            return _geoComHandler.TMC_GetInclineIndexErrors();
        }

        public TMC_GET_ANGLE_V_INDEX GetVerticalIndexError() {
            return _geoComHandler.TMC_GetAngleVerticalIndexError();
        }

        public TMC_GET_ANGLE_COL_FAULT GetHorizontalCollimationError() {
            return _geoComHandler.TMC_GetAngleHorizontalCollimationError();
        }

        public void SetCalibrationSrvHzCol(TMC_SRV_HZ_COL srvHzCol) {
            _geoComHandler.TMC_SrvHzCol(srvHzCol);
        }

        public void SetCalibrationSrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex) {
            _geoComHandler.TMC_SrvVerIndex(srvVerIndex);
        }
        public void SetCalibrationSrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex) {
            _geoComHandler.TMC_SrvInclineIndex(srvInclineIndex);
        }

        public void DetermineCollAxis(TMC_FACE face) {
            // only relevant for managed and robotic or sim
            _geoComHandler.ATA_DetermineCollAxis(face, 0);
        }

        public TMC_GET_ANGLE_AXIS_FAULT GetAngleAxisFault() {
            return _geoComHandler.TMC_GetAngleAxisFault();
        }

        public void SetCalibrationSrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis) {
            _geoComHandler.TMC_SrvTiltAxis(srvTiltAxis);
        }

        public AUT_ReadTol GetPositioningTolerances() {
            return _geoComHandler.AUT_ReadTol();
        }

        public void ClearMeasure() {
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_CLEAR, TMC_INCLINE_PRG.TMC_MEA_INC);
        }

        public TMC_FACE GetFace() {
            return _geoComHandler.TMC_GetFace();
        }

        public void SetDoublePrecision(int precision) {
            _geoComHandler.COM_SetDoublePrecision(precision);
        }

        public void SetPositioningTimeout(int hzTimeout, int vTimeout) {
            _geoComHandler.AUT_SetTimeout(hzTimeout, vTimeout);
        }

        public bool HasGeoComRoboticLicense() {
            return _geoComHandler.HasGeoComRoboticLicense();
        }

        public double GetInternalTemperature() {
            return _geoComHandler.CSV_GetIntTemp();
        }

        public FirmwareVersion GetGeoComVersion() {
            return _geoComHandler.COM_GetSWVersion();
        }

        public AcPoint MeasurePoint(bool fineAdjust) {
            return MeasurePoint(null, fineAdjust);
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings) {
            // Fine adjust runs for every prism type except the two tape types.
            var fineAdjust = prismSettings.PrismType != BAP_PRISMTYPE.BAP_PRISM_TAPE 
                          && prismSettings.PrismType != BAP_PRISMTYPE.BAP_PRISM_NDS_TAPE 
                             ? true : false; // Prism needs fine adjust, otherwise tape is perfect.
            return MeasurePoint(prismSettings, fineAdjust);
        }

        public AcPoint MeasurePoint(PrismSettings prismSettings, bool fineAdjust) {
            // A null prismSettings keeps the prism settings already on the instrument.
            if (prismSettings != null)
                SetPrismSettings(prismSettings);

            if (fineAdjust)
                FineAdjust();

            _geoComHandler.SetResponseTimeOutForNextCommand(60000); // When the prism is removed, the timeout for the return is 60 seconds
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_DEF_DIST, TMC_INCLINE_PRG.TMC_AUTO_INC);
            // The coordinates start at double.MinValue, so any value the call leaves unset stays
            // at that mark.
            double dEasting = double.MinValue, dNorthing = double.MinValue, dAltitude = double.MinValue;
            const int wcTimeout = 10000;
            _geoComHandler.TMC_GetSimpleCoord(wcTimeout, ref dEasting, ref dNorthing, ref dAltitude, TMC_INCLINE_PRG.TMC_AUTO_INC);
            // Coordinates are mapped to x = northing, y = negated easting and z = altitude;
            // example: easting 2, northing 5 and altitude 1 give (5, -2, 1).
            return new AcPoint(dNorthing, -dEasting, dAltitude);
        }

        public MeasureAngleResult MeasureAngle() {
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_CLEAR, TMC_INCLINE_PRG.TMC_AUTO_INC);

            // NOTE Slope distance does not comes out as a valid measurement when using TMC_MEASURE_PRG.TMC_CLEAR. That means that the Slope distance is
            // independent of measuring prog except when TMC_RTK_SIMPLE_MEA is used.
            var hzV = new TMC_HZ_V_ANG();
            double slopeDistance = double.MinValue;
            const int wcTimeout = 10000;
            var slopeDistanceIsValid = false;
            // The validity flag is passed on with the distance, so callers can check
            // SlopeDistanceIsValid before using SlopeDistance.
            _geoComHandler.TMC_GetSimpleMea(wcTimeout, ref hzV, ref slopeDistance, TMC_INCLINE_PRG.TMC_AUTO_INC, ref slopeDistanceIsValid);

            return new MeasureAngleResult {
                HorizontalAngle = hzV.dHz, VerticalAngle = hzV.dV, SlopeDistance = slopeDistance,
                SlopeDistanceIsValid = slopeDistanceIsValid
            };
        }

        public void SetHorizontalOrientationAngle(double horizontalOrientationAngle) {
            _geoComHandler.TMC_DoMeasure(TMC_MEASURE_PRG.TMC_CLEAR, TMC_INCLINE_PRG.TMC_AUTO_INC);
            _geoComHandler.TMC_SetOrientation(horizontalOrientationAngle);
        }

        public void TurnOnLaserPointer(bool keepOn) {
            _geoComHandler.UNSPEC_SetLaserBeam(ON_OFF_TYPE.ON);
        }

        public void TurnOffLaserPointer() {
            _geoComHandler.UNSPEC_SetLaserBeam(ON_OFF_TYPE.OFF);
        }

        public void SetPrismSettings(PrismSettings prismSettings) {
            // A user prism type sends the custom constant; any other type is selected directly.
            if (prismSettings.PrismType == BAP_PRISMTYPE.BAP_PRISM_USER)
                SetPrismCustom(prismSettings.UserPrismConstantInMeter);
            else
                SetPrismType(prismSettings.PrismType);
        }

        public void SetReflectorLess() {
            _geoComHandler.BAP_SetTargetType(BAP_TARGET_TYPE.BAP_REFL_LESS);
        }

        public void SetPrismCustom(double prismConstant) {
            // The prism is defined and then selected under the same name, so both strings must
            // stay equal; ATR is switched on, as for other non-tape prisms.
            _geoComHandler.BAP_SetUserPrismDef("pctool", prismConstant, BAP_REFLTYPE.BAP_REFL_PRISM, "pctool");
            _geoComHandler.BAP_SetPrismType2(BAP_PRISMTYPE.BAP_PRISM_USER, "pctool");
            _geoComHandler.AUS_SetUserAtrState(ON_OFF_TYPE.ON);
        }

        public void SetPrismType(BAP_PRISMTYPE prismType) {
            _geoComHandler.BAP_SetPrismType(prismType);
            // Tape targets turn ATR off and every other prism type turns it on;
            // MeasurePoint(PrismSettings) skips fine adjust for the same two tape types.
            if (prismType == BAP_PRISMTYPE.BAP_PRISM_TAPE || prismType == BAP_PRISMTYPE.BAP_PRISM_NDS_TAPE) {
                _geoComHandler.AUS_SetUserAtrState(ON_OFF_TYPE.OFF);
            }
            else {
                _geoComHandler.AUS_SetUserAtrState(ON_OFF_TYPE.ON);
            }
        }

        public void FineAdjust() {
            _geoComHandler.AUT_FineAdjust(0.08, 0.08);
        }

        public void ActivateHandleCommunication(int deviceClassId) {
            // Example: class id 600 gives port 1 and 599 gives port 2; RCS is set first, then
            // GeoCom on the same port.
            var port = deviceClassId >= 600 ? 1 : 2;
            _geoComHandler.CSV_SetInterfacePort(CSV_INTERFACE.CSV_INTF_RCS, port, false);
            _geoComHandler.CSV_SetInterfacePort(CSV_INTERFACE.CSV_INTF_GEOCOM, port, true);
        }

        public void SetTotalStationChannel(int channel) {
            _geoComHandler.CSV_SetRadioParam("RH1200", channel, CSV_CHANNELMODE.Base);
        }

        public ChannelStatus GetTotalStationChannelStatus() {
            return _geoComHandler.CSV_GetRadioParam("RH1200");
        }

        public void SendCommandString(string commandString) {
            _geoComHandler.SendCommandString(commandString);
        }

        public void MakePositioning(double horizontalAngle, double verticalAngle) {
            horizontalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(horizontalAngle);
            verticalAngle = AcCalculations2D.AdjustAngleToZeroAnd359Radians(verticalAngle);
            _geoComHandler.AUT_MakePositioning(horizontalAngle, verticalAngle, AUT_POSMODE.AUT_NORMAL, AUT_ATRMODE.AUT_POSITION);
        }

        public void SearchWindowForPrism(SearchWindow searchWindow, int nrOfTries = 1) {
            AUT_SEARCH_AREA area = new AUT_SEARCH_AREA {
                dCenterHz = searchWindow.CenterHorizontalAngle,
                dCenterV = searchWindow.CenterVerticalAngle,
                dRangeHz = searchWindow.HorizontalRange,
                dRangeV = searchWindow.VerticalRange,
                bEnabled = true
            };
            _geoComHandler.AUT_SetSearchArea(area);

            var succeeded = false;
            // The loop makes nrOfTries - 1 attempts that swallow only RPC-code errors, then one
            // final attempt whose errors propagate. Example: 3 gives up to two quiet tries plus a
            // last one, while 1 or less gives only the final try. Timeouts and GeoCom-code errors
            // end the search at once.
            for (; nrOfTries > 1; nrOfTries--) {
                try {
                    // The timeout is set inside each attempt because it applies to one command
                    // only.
                    _geoComHandler.SetResponseTimeOutForNextCommand(60000); // When the prism is removed, the timeout for the return is 60 seconds
                    _geoComHandler.AUT_PS_SearchWindow();
                    succeeded = true;
                    break;
                }
                catch (TotalStationRpcReturnCodeException) { }
            }
            if (!succeeded) {
                _geoComHandler.SetResponseTimeOutForNextCommand(60000); // When the prism is removed, the timeout for the return is 60 seconds
                _geoComHandler.AUT_PS_SearchWindow();
            }
        }

        public void SearchNextPrism(bool clockWise) {
            // Clockwise maps to direction 1, counter-clockwise to -1.
            var iDirection = clockWise ? 1 : -1;
            const bool bLocked = false;
            _geoComHandler.AUT_PS_SearchNext(iDirection, bLocked);
        }

        public int GetInstrumentNumber() {
            return _geoComHandler.CSV_GetInstrumentNo();
        }

        public string GetInstrumentName() {
            return _geoComHandler.CSV_GetInstrumentName();
        }

        public DeviceConfiguration GetDeviceConfiguration() {
            DeviceInfo device = new DeviceInfo();
            _geoComHandler.CSV_GetDeviceConfig(ref device);
            // Each device type from the library list is marked available when every bit of its
            // enum value is set in the abilities pattern; example: value 4 with pattern 6 gives 6
            // & 4 = 4, so it is available.
            var deviceConfiguration = new DeviceConfiguration() { DeviceTypes = DeviceTypeLibrary.GetDeviceTypes() };

            foreach (var deviceType in deviceConfiguration.DeviceTypes) {
                deviceType.Available = (device.AbilitiesBitPattern & (int)deviceType.DeviceTypeEnum) == (int)deviceType.DeviceTypeEnum;
            }

            // Single throws if the reported class matches no entry or more than one.
            deviceConfiguration.DeviceClass = DeviceClassLibrary.GetDeviceClasses().Single(x => x.DeviceClassEnum == device.Class);
            deviceConfiguration.DeviceClassId = device.ClassId;
            return deviceConfiguration;
        }

        public FirmwareVersion GetFirmwareVersion() {
            return _geoComHandler.CSV_GetSWVersion();
        }

        public void LockIn() {
            _geoComHandler.AUS_SetUserLockState(ON_OFF_TYPE.ON);
            _geoComHandler.AUT_LockIn();
        }

        public DateTime GetMaintenanceEnd() {
            DATE_TYPE maintenanceEnd = _geoComHandler.CSV_GetMaintenanceEnd();
            // The DateTime constructor throws ArgumentOutOfRangeException if the reported year,
            // month or day is outside the valid range.
            return new DateTime((int) maintenanceEnd.Year, (int) maintenanceEnd.Month, (int) maintenanceEnd.Day);
        }

        public void SetSecurityKey(string license) {
            _geoComHandler.CSV_SetSecurityKey(license);
        }

        public void LoadFirmware(string fileName) {
            // 900000 ms is 15 minutes, which allows for the firmware upload.
            _geoComHandler.SetResponseTimeOutForNextCommand(900000);
            _geoComHandler.LOD_UploadObject(0, fileName);
        }
    }


    /// <summary>
    /// Device class, numeric class id and device types with availability flags, as filled in by
    /// GetDeviceConfiguration.
    /// </summary>
    public class DeviceConfiguration {
        public DeviceClass DeviceClass { get; set; }
        public int DeviceClassId { get; set; }
        public System.Collections.Generic.List<DeviceType> DeviceTypes { get; set; }
    }

    public class FirmwareVersion {
        /// <summary>
        /// The fields start at -1, so a version that was never filled in reads "-1.-1.-1".
        /// </summary>
        public string VersionText => $"{Release}.{Version}.{SubVersion}";
        public int Release = -1;
        public int Version = -1;
        public int SubVersion = -1;
    }

}                            // end namespace GeoCom.TotalStation
