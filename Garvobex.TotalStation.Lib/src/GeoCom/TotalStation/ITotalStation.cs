using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using System;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation
{
    /// <summary>
    /// <br />Total station interface</br>
    /// </summary>
    public interface ITotalStation
    {
        /// <summary>
        /// <br />Activates the OS to handle communication with a certain device identified by device class id</br>
        /// </summary>
        /// <param name="deviceClassId">0: total station with internal interface</param>
        /// <param name="deviceClassId">1: total station with external interface: normal PC</param>
        /// <param name="deviceClassId">2: normal external PC</param>
        /// <param name="deviceClassId">3: normal external PC via modem</param>
        /// <param name="deviceClassId">other: acts as a ping - nothing else</param>
        void ActivateHandleCommunication(Int32 deviceClassId);
        /// <summary>
        /// <br />Pings the total station by sending a get instrument number command</br>
        /// </summary>
        /// <param name="logMode"></param>
        void PingTotalStation(LogMode logMode = LogMode.Enabled);
        /// <summary>
        /// <br />Checks if the inclination is within instrument acceptance</br>
        /// </summary>
        /// <param name="logMode">To disable logging call call with LogMode.Disabled</param>        
        bool IsInclinationOk(LogMode logMode = LogMode.Enabled);
        /// <summary>
        /// <br />Gets the battery level</br>
        /// </summary>
        /// <param name="logMode">To disable logging call call with LogMode.Disabled</param>
        /// <returns>The battery level from 0 to 100</returns>
        CheckPowerResult CheckPower(LogMode logMode = LogMode.Enabled);
        /// <summary>
        /// <br />Gets the instrument number</br>
        /// </summary>        
        int GetInstrumentNumber();
        /// <summary>
        /// <br />Gets the instrument name</br>
        /// </summary>
        string GetInstrumentName();
        /// <summary>
        /// <br />Gets the instrument device configuration</br>
        /// </summary>
        DeviceConfiguration GetDeviceConfiguration();
        /// <summary>
        /// <br />Gets the firmware version</br>
        /// </summary>
        FirmwareVersion GetFirmwareVersion();
        /// <summary>
        /// True only while the serial port opened by OpenPort is open.
        /// </summary>
        bool ComPortIsOpen { get; }
        /// <summary>
        /// Whether replies are checked against the transaction they answer.
        /// </summary>
        bool ValidateTransactionIdentifier { get; set; }
        /// <summary>
        /// <br />Performs the fine adjust</br>
        /// </summary>
        void FineAdjust();
        /// <summary>
        /// <br />Initializes the total station in order to be ready for different measurements</br>
        /// <br />Wait for totalstation after execution</br>
        /// </summary>
        void InitTotalStation();
        /// <summary>
        /// <br />Locks in and check the inclination angle.</br>
        /// </summary>
        void LockIn();
        /// <summary>
        /// <br />Makes a positioning to the horizontal and vertical angle specified</br>
        /// <br />Wait for totalstation after execution</br>
        /// </summary>
        /// <param name="horizontalAngle">Value is in the range 0-3600, 1 value corresponds to 0.1 grad
        /// <br />(which means that the angle split will be increased by steps of 0.1 gon upon call of this command.</br>
        /// <br />Radians are calculated with math.pi/200 * angle value</br>
        /// </param>
        /// <param name="verticalAngle">If verticalAngle is not set (i.e. verticalAngle == Double.MaxValue)</br>
        /// then only the horisontal angle is set.
        /// <br />Value is in the range 818-3176</br>
        /// They are equal to 2566 - 800 to 2556 + 800 gons</br>
        /// Radians are calculated with math.pi/200 * angle value</br>
        /// </param>
        void MakePositioning(Double horizontalAngle, Double verticalAngle);
        /// <summary>
        /// <br>Measures the angle on an initialized station.</br>
        /// </summary>        
        /// <returns>Task of MeasureAngleResult</returns>
        MeasureAngleResult MeasureAngle();
        /// <summary>
        /// <br />Performs a point measurement</br>
        /// <br />MEASPOINTID is changed by this method</br>        
        /// </summary>
        /// <param name="fineAdjust">The instrument takes it as the fine-adjust switch; false
        /// for a reflectorless measure with the laser pointer left on.</param>
        /// <returns></returns>
        AcPoint MeasurePoint(bool fineAdjust);

        /// <summary>
        /// <br />Performs a measure point using the supplied prism settings to get the options right</br>
        /// </summary>
        /// <param name="prismSettings"></param>
        /// <returns>AcPoint with measured data</returns>
        AcPoint MeasurePoint(PrismSettings prismSettings);

        /// <summary>
        /// <br />Performs a measure point using the supplied prism settings to get the options right</br>
        /// </summary>
        /// <param name="prismSettings"></param>
        /// <param name="fineAdjust"></param>
        /// <returns>AcPoint with measured data</returns>
        AcPoint MeasurePoint(PrismSettings prismSettings, bool fineAdjust);

        /// <summary>
        /// <br />Opens the serial port</br>
        /// </summary>
        /// <param name="portName">Format e.g: COM1</param>
        void OpenPort(String portName);
        /// <summary>
        /// <br />Closes the serial port</br>
        /// </summary>
        void ClosePort();
        /// <summary>
        /// <br />Searches the next prism</br>
        /// </summary>
        void SearchNextPrism(bool clockWise);
        /// <summary>
        /// <br />Searchs the prism within the specified search window.</br>
        /// </summary>
        void SearchWindowForPrism(SearchWindow searchWindow, int nrOfTries = 1);
        /// <summary>
        /// <br />Transmits the azimuth for the directional azimuth</br>
        /// </summary>
        /// <param name="horizontalOrientationAngle">New horizontal orientation angle in radians. double.Max == Not changed. The angle currently set in the total station is used.<br />Value is in the range 0-6300, 1 value corresponds to 0.1 mil</br></param>
        void SetHorizontalOrientationAngle(Double horizontalOrientationAngle);
        /// <summary>
        /// <br />Turns on laser pointer. Does not set into mode measurement program.</br>
        /// <br />Can be turned off again by calling "TurnOffLaserPointer".</br>
        /// </summary>
        void TurnOnLaserPointer(Boolean keepOn);
        /// <summary>
        /// <br />Turns off the laser pointer</br>
        /// <br />Turned on by "TurnOnLaserPointer".</br>
        /// </summary>
        void TurnOffLaserPointer();
        /// <summary>
        /// <br />Sets the prism type to user, sets the custom prism constant.</br>
        /// <br />The prism constant are commonly around -34.4 for mini type prisms</br>
        /// </summary>
        /// <param name="prismConstant">The exact prism constant is specified by the manufacturers</br></param>
        void SetPrismCustom(Double prismConstant);
        /// <summary>
        /// <br />Sets the prism type to user, sets the custom prism constant.</br>
        /// <br />Note the instrument only support 8 character names.</br>
        /// </summary>
        /// <param name="prismSettings">Prism constant and name to use for the prism</param>
        void SetPrismSettings(PrismSettings prismSettings);
        /// <summary>
        /// <br />Sets the predefined prism color</br>
        /// </summary>
        /// <param name="prismType"></param>
        void SetPrismType(BAP_PRISMTYPE prismType);
        /// <summary>
        /// <br />Sets the reflector less measure mode.</br>
        /// </summary>
        void SetReflectorLess();
        /// <summary>
        /// <br />Sets the total station communication interface to communicate on.</br>
        /// </summary>
        /// <param name="channel">1 = Telefunken</br>
        /// <br />2 = Zetac e.g. TPS1100</br>
        /// <br />3 = Proprietary</br>
        /// <br />4 = Hband Zetac</br>
        /// <br />5 = Hband Proprietary</br>
        /// </param>
        void SetTotalStationChannel(Int32 channel);
        /// <summary>
        /// <br />Gets the current set total station communication channel.</br>
        /// </summary>
        ChannelStatus GetTotalStationChannelStatus();
        /// <summary>
        /// <br />Sends a command string to GeoCom</br>
        /// </summary>
        void SendCommandString(String commandString);
        /// <summary>
        /// <br />Sets the current position as the new origo</br>
        /// </summary>
        void SetCurrentPositionAsOrigo();
        /// <summary>
        /// Capabilities of the connected instrument.
        /// </summary>
        CapabilitiesResult Capabilities { get; }
        /// <summary>
        /// <br />Gets or sets the measure mode to use.</br>
        /// </summary>
        MeasureMode MeasureMode { get; set; }
        /// <summary>
        /// True when no physical instrument is driven.
        /// </summary>
        Boolean IsSimulated { get; }
        /// <summary>
        /// <br />Turns the instrument around if it is tilted out of range</br>
        /// </summary>
        void TurnAroundIfUpsideDown();
        /// <summary>
        /// <br />Calls the tilt sensor to/with TPS for measurement start and switch on the laser lot</br>
        /// </summary>
        void InitiateInclinationCheckAndTurnOnLaserLot();
        /// <summary>
        /// <br />Checks if the total station inclination sensor's measurement is within reference for the measurement being performed</br>
        /// <br />Slave and master</br>
        /// </summary>
        /// <returns></returns>
        bool IsMeasuredInclinationAngleWithinAcceptance();
        /// <summary>
        /// <br />Turns off the laser lot</br>
        /// </summary>
        void TurnOffLaserLot();
        /// <summary>
        /// <br />Get angle measurement with both raw and corrected values</br>
        /// </summary>
        TMC_GET_ANGLE_2 GetAngle2Raw();
        /// <summary>
        /// <br />Changes the face of the instrument</br>
        /// </summary>
        void ChangeFace();
        /// <summary>
        /// <br />Get the estimated incline index errors</br>
        /// </summary>       
        TMC_GET_INCLINE_INDEX GetInclineIndexErrors();
        /// <summary>
        /// <br />Get the estimated vertical index error</br>
        /// </summary>        
        TMC_GET_ANGLE_V_INDEX GetVerticalIndexError();
        /// <summary>
        /// <br />Get the estimated horizontal collimation error</br>
        /// </summary>        
        TMC_GET_ANGLE_COL_FAULT GetHorizontalCollimationError();
        /// <summary>
        /// <br />Set the service collimation horizontal parameters</br>
        /// <br />NOTE: All raw values must have an input value</br>
        /// <br />Only the two above cannot have unused value double.MAX</br>
        /// </summary>
        void SetCalibrationSrvHzCol(TMC_SRV_HZ_COL srvHzCol);
        /// <summary>
        /// <br />Set the vertical index error service parameters</br>
        /// <br />NOTE: All raw values must have an input value</br>
        /// <br />Only the two above cannot have unused value double.MAX</br>
        /// </summary>        
        void SetCalibrationSrvVerIndex(TMC_SRV_VER_INDEX srvVerIndex);
        /// <summary>
        /// <br />Set the incline index error service parameters</br>
        /// <br />NOTE: All raw values must have an input value</br>
        /// <br />Only the two above cannot have unused value double.MAX</br>
        /// </summary>        
        void SetCalibrationSrvInclineIndex(TMC_SRV_INCLINE_INDEX srvInclineIndex);
        /// <summary>
        /// <br />Must be used to determine collimation axis</br>
        /// <br />Both planes must be called with this method before "SetCalibrationSrvHzCol"</br>
        /// <br />Prisms for both planes must be within sight to the total station</br>
        /// </summary>
        /// <param name="face">TMC_FACE_1 = 1st plane</br>
        /// <br />TMC_FACE_2 = 2nd plane</br>
        /// </param>
        void DetermineCollAxis(TMC_FACE face);
        /// <summary>
        /// <br />Get the estimated collimation error</br>
        /// </summary>
        TMC_GET_ANGLE_AXIS_FAULT GetAngleAxisFault();
        /// <summary>
        /// <br />Set calibration values (service tool) for the horizontal rotation axis</br>
        /// <br />NOTE: All raw values must have an input value</br>
        /// <br />Only the two above cannot have unused value double.MAX</br>
        /// <br />Both faces must be provided</br>
        /// </summary>        
        void SetCalibrationSrvTiltAxis(TMC_SRV_TILT_AXIS srvTiltAxis);
        /// <summary>
        /// <br />Gets the positioning tolerances</br>
        /// </summary>       
        AUT_ReadTol GetPositioningTolerances();
        /// <summary>
        /// <br />Clear the distace measurement program</br>
        /// </summary>        
        void ClearMeasure();
        /// <summary>
        /// <br />Gets the current face of the instrument</br>
        /// </summary>
        TMC_FACE GetFace();
        /// <summary>
        /// <br />Set the precision of values returned by GetAngle and GetAngle2</br>
        /// <br />Default is 1.6E-7 when calling "InitTotalStation"</br>
        /// </summary>
        /// <param name="precision">1.0E-24 - 1.0E-3 applies</br></param>
        void SetDoublePrecision(Int32 precision);
        /// <summary>
        /// <br />Set the positioning timeout in horizontal and vertical plane</br>
        /// </summary>
        /// <param name="hzTimeout">Seconds. Default is 20 seconds</param>
        /// <param name="vTimeout">Seconds. Default is 20 seconds</param>
        void SetPositioningTimeout(Int32 hzTimeout, Int32 vTimeout);
        /// <summary>
        /// Whether the instrument holds the GeoCom robotic licence.
        /// </summary>
        Boolean HasGeoComRoboticLicense();
        /// <summary>
        /// Internal instrument temperature.
        /// </summary>
        Double GetInternalTemperature();
        /// <summary>
        /// <br />Get the firmware version of the client binary module</br>
        /// </summary>
        FirmwareVersion GetGeoComVersion();
        /// <summary>
        /// <br />Gets maintenance end date yyyy.M.d H:m:ss format</br>
        /// <br />Some devices does not support this</br>
        /// <br />Date is an investigation of instrument time for a certain device identifier</br>
        /// </summary>
        DateTime GetMaintenanceEnd();
        /// <summary>
        /// Licence key passed to the instrument.
        /// </summary>
        void SetSecurityKey(String license);
        /// <summary>
        /// <br />Loads firmware</br>
        /// </summary>
        /// <param name="fileName">Complete file path with extension name</param>
        void LoadFirmware(String fileName);
    }

    /// <summary>
    /// <br>LoggingEnabled will provide all logging</br>
    /// <br>LogginDisabled ony provides error logging</br>
    /// </summary>
    public enum LogMode
    {
        /// <summary>
        /// Disabled still logs errors. Only the non-error logging is dropped.
        /// </summary>
        Disabled,
        Enabled,
        // Names the tools pass; each is quiet (Disabled) or logs (Enabled).
        LogNone = Disabled,
        Off = Disabled,
        QUIET = Disabled,
        LogData = Enabled,
        Log = Enabled,
        On = Enabled,
        Normal = Enabled,
        Single = Enabled,
        TwoAxes = Enabled,
        WARN_ON_TILT_EXCEEDS_COMP = Enabled,
        EvaluateOnceAndWaitIfNecessary = Enabled,
        ExceptionHandling = Enabled,
        IncompleteMovements = Enabled
    }

    /// <summary>
    /// <br>Change between normal and demo mode</br>
    /// </summary>
    public enum MeasureMode
    {
        /// <summary>
        /// Normal measures on the instrument. Demo is the alternative mode chosen through the
        /// MeasureMode property.
        /// </summary>
        Normal,
        Demo,
        // The training mode of the Total station menu is the demo mode; the measure types that
        // relax the laser-angle margin to 0.5 degrees name it after themselves.
        Training = Demo,
        MeasTrainingModeAtr = Demo,
        TwoFaceMeasure = Demo,
        Horizontal = Demo,
        Eighty = Demo,
        NiceHostedLaser = Demo,
        Secondary2DTemp = Demo,
        // The calibration is marked reliable only in normal mode.
        Secondary2D = Normal,
        FaroPrisms = Normal
    }
}
