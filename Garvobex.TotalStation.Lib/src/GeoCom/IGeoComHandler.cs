/*
 * Contract for driving a total station over a named serial port. OpenPort, ClosePort and
 * ComPortIsOpen manage the port, and one method per instrument command covers identity,
 * authentication, positioning, measuring, prism setup, radio, power, calibration and versions.
 * Single results come back as return values. Multi-value commands return through ref parameters,
 * which C# requires the caller to assign before the call. SetResponseTimeOutForNextCommand and
 * ValidateTransactionIdentifier control how replies are awaited and checked.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    using System;
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

    public interface IGeoComHandler
    {

        void OpenPort(string portName);
        void ClosePort();
        bool ComPortIsOpen { get; }

        /// <summary>
        /// Turn true to if replies are to be validated.
        /// </summary>
        bool ValidateTransactionIdentifier { set; get; }

        /// <summary>
        /// Like the ISerialPortCommunicator call of the same name, it must come before the command
        /// whose timeout it changes.
        /// </summary>
        void SetResponseTimeOutForNextCommand(Int32 responseTimeOut);

        #region Geocom command Implementations

        System.Int32 CSV_GetInstrumentNo();

        System.String CSV_GetInstrumentName();

        //--- USER AUTHORISATION MANAGEMENT----------------------------------------
        System.Int32 UNSPEC_GetAuthenticationParam();

        void UNSPEC_SetLaserBeam(ON_OFF_TYPE OnOff);

        bool UNSPEC_Authenticate(System.String key, System.Int32 sessionId);

        void AUS_SetUserLockState(ON_OFF_TYPE OnOff);

        void AUS_SetUserAtrState(ON_OFF_TYPE OnOff);

        void AUT_FineAdjust(System.Double dSrchHz, System.Double dSrchV);

        void AUT_MakePositioning(System.Double Hz, System.Double V, AUT_POSMODE POSMode, AUT_ATRMODE ATRMode);

        void COM_NullProc();

        UNSPEC_INCLINATIONSTATUS UNSPEC_GetInclinationStatus();

        void TMC_DoMeasure(TMC_MEASURE_PRG Command, TMC_INCLINE_PRG Mode);

        void TMC_SetEdmMode(EDM_MODE Mode);

        void TMC_SetStation(TMC_STATION Station);

        void TMC_SetInclineSwitch(ON_OFF_TYPE SwCorr);

        /// <summary>
        /// The three coordinates are returned through the ref doubles.
        /// </summary>
        void TMC_GetSimpleCoord(System.Int32 WaitTime, ref System.Double dCoordE, ref System.Double dCoordN, ref System.Double dCoordH, TMC_INCLINE_PRG eProg);

        /// <summary>
        /// The angles and slope distance come back by ref, and slopeDistanceIsValid tells whether
        /// the returned distance may be used.
        /// </summary>
        void TMC_GetSimpleMea(System.Int32 WaitTime, ref TMC_HZ_V_ANG OnlyAngle, ref System.Double dSlopeDistance, TMC_INCLINE_PRG Mode, ref bool slopeDistanceIsValid);

        void TMC_SetOrientation(System.Double HzOrientation);

        void BAP_SetMeasPrg(BAP_USER_MEASPRG eMeasPrg);

        void BAP_SetTargetType(BAP_TARGET_TYPE eTargetType);

        void BAP_SetPrismType(BAP_PRISMTYPE ePrismType);

        void BAP_SetPrismType2(BAP_PRISMTYPE ePrismType, System.String prismName);

        void BAP_SetUserPrismDef(System.String prismName, System.Double prismConstant, BAP_REFLTYPE eReflType, System.String creator);

        void CSV_SetInterfacePort(CSV_INTERFACE eInterface, System.Int32 unPort, bool bActive);

        void CSV_SetRadioParam(System.String device, System.Int32 channel, CSV_CHANNELMODE channelMode);

        /// <summary>
        /// Returns a ChannelStatus, whose ChannelModeText throws for any mode that no
        /// CSV_CHANNELMODE member names.
        /// </summary>
        Common.ChannelStatus CSV_GetRadioParam(System.String device);

        DATE_TYPE CSV_GetMaintenanceEnd();

        void CSV_SetSecurityKey(System.String license);

        void LOD_UploadObject(System.Int32 objectId, System.String fileName);

        void AUT_SetSearchArea(AUT_SEARCH_AREA Area);

        void AUT_PS_SearchWindow();

        void AUT_PS_SearchNext(System.Int32 lDirection, bool bSwing);

        void AUT_LockIn();

        /// <summary>
        /// Four results come back by ref: capacity, active power path, suggested power path and
        /// battery status.
        /// </summary>
        void CSV_CheckPower(ref System.Int32 unCapacity, ref CSV_POWER_PATH eActivePower, ref CSV_POWER_PATH ePowerSuggest, ref TotalStation.BatteryStatus batteryStatus);

        /// <summary>
        /// Fills in the DeviceInfo passed by ref.
        /// </summary>
        void CSV_GetDeviceConfig(ref DeviceInfo device);

        bool HasGeoComRoboticLicense();

        AUT_ReadTol AUT_ReadTol();

        TMC_FACE TMC_GetFace();

        void COM_SetDoublePrecision(System.Int32 numberOfDigits);

        void AUT_SetTimeout(System.Int32 timeoutHz, System.Int32 timeoutV);

        //--- AUS -------------------------------------------------------------

        ON_OFF_TYPE AUS_GetUserAtrState();

        TMC_ANGLE TMC_GetAngle1(TMC_INCLINE_PRG tmcInclinePrg);

        //--- AUT -------------------------------------------------------------

        void AUT_ChangeFace(AUT_POSMODE posmode, AUT_ATRMODE atrmode, BOOLE dummy);

        void CSV_SwitchLasertLot(ON_OFF_TYPE OnOff);

        TMC_GET_ANGLE_2 TMC_GetAngle2(TMC_INCLINE_PRG tmcInclinePrg);

        TMC_GET_INCLINE_INDEX TMC_GetInclineIndexErrors();

        TMC_GET_ANGLE_V_INDEX TMC_GetAngleVerticalIndexError();

        TMC_GET_ANGLE_COL_FAULT TMC_GetAngleHorizontalCollimationError();

        void TMC_SrvHzCol(TMC_SRV_HZ_COL srvHzCol);

        void TMC_SrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex);

        void TMC_SrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex);

        void ATA_DetermineCollAxis(TMC_FACE faceDef, System.Int32 unknown);

        TMC_GET_ANGLE_AXIS_FAULT TMC_GetAngleAxisFault();

        void TMC_SrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis);

        System.Double CSV_GetIntTemp();

        /// <summary>
        /// Both version calls return FirmwareVersion, the type that TotalStationStatus uses for its
        /// FirmwareVersion and GeoComVersion.
        /// </summary>
        TotalStation.FirmwareVersion CSV_GetSWVersion();

        TotalStation.FirmwareVersion COM_GetSWVersion();

        //--- IOS --------------------------------------------------------------

        void SendCommandString(System.String commandString);

        #endregion
    }
}
