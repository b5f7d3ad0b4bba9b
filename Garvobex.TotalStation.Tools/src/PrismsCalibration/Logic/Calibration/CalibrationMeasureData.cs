/*
 * Holds everything one calibration run collects: operator details and times, four face readings
 * each for the combined and tilt calibrations, error values read from the instrument, values
 * computed from the readings, and the instrument's initial state. A new instance starts in the
 * Information state.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationMeasureData
        : IMeasureData
    {
        public CalibrationMeasureData()
        {
            // A new run starts at Information, the first state it is in before any value is
            // filled.
            State = CalibrationState.Information;
        }

        public CalibrationState State { get; set; }

        /// <summary>
        /// Exposes the enum's underlying integer, so it changes if the CalibrationState values are
        /// renumbered.
        /// </summary>
        public int StateNumber => (int)State;
        public string OperatorName { get; set; }
        public string Location { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        public TMC_ANGLE InclinationMeasure { get; set; }
        /// <summary>
        /// The four combined readings match the four parameters of CalibrationCalculator's combined
        /// methods by name; keep face and time aligned when passing them.
        /// </summary>
        public TMC_GET_ANGLE_2 CombinedMeasureFace1Time1 { get; set; }
        public TMC_GET_ANGLE_2 CombinedMeasureFace2Time1 { get; set; }
        public TMC_GET_ANGLE_2 CombinedMeasureFace1Time2 { get; set; }
        public TMC_GET_ANGLE_2 CombinedMeasureFace2Time2 { get; set; }

        public TMC_GET_INCLINE_INDEX CombinedOldInclineIndexError1 { get; set; }
        public TMC_GET_INCLINE_INDEX CombinedOldInclineIndexError2 { get; set; }
        public TMC_GET_ANGLE_V_INDEX CombinedOldVIndexError { get; set; }
        public TMC_GET_ANGLE_COL_FAULT CombinedOldCollimationError { get; set; }

        /// <summary>
        /// These types are exactly what CalculateSrvHzCol, CalculateSrvVerIndex and
        /// CalculateSrvInclineIndex return.
        /// </summary>
        public TMC_SRV_HZ_COL CombinedCalculatedSrvHzCol { get; set; }
        public TMC_SRV_VER_INDEX CombinedCalculatedSrvVerIndex { get; set; }
        public TMC_SRV_INCLINE_INDEX CombinedCalculatedSrvInclineIndex { get; set; }

        public TMC_GET_INCLINE_INDEX CombinedNewInclineIndexError1 { get; set; }
        public TMC_GET_INCLINE_INDEX CombinedNewInclineIndexError2 { get; set; }
        public TMC_GET_ANGLE_V_INDEX CombinedNewVIndexError { get; set; }
        public TMC_GET_ANGLE_COL_FAULT CombinedNewCollimationError { get; set; }

        public TMC_GET_ANGLE_2 TiltMeasureFace1Time1 { get; set; }
        public TMC_GET_ANGLE_2 TiltMeasureFace2Time1 { get; set; }
        public TMC_GET_ANGLE_2 TiltMeasureFace1Time2 { get; set; }
        public TMC_GET_ANGLE_2 TiltMeasureFace2Time2 { get; set; }

        public TMC_GET_ANGLE_AXIS_FAULT TiltOldAngleAxisFault { get; set; }
        /// <summary>
        /// Same type as CalculateSrvTiltAxis returns, computed from the four Tilt readings above.
        /// </summary>
        public TMC_SRV_TILT_AXIS TiltCalculatedSrvTiltAxis { get; set; }
        public TMC_GET_ANGLE_AXIS_FAULT TiltNewAngleAxisFault { get; set; }

        /// <summary>
        /// Init values capture the instrument's configuration and status when the run begins.
        /// </summary>
        public CheckPowerResult InitPower { get; set; }
        public TMC_FACE InitFace { get; set; }
        public int InitInstrumentNumber { get; set; }
        public AUT_ReadTol InitPositioningTolerances { get; set; }
        public FirmwareVersion InitSoftwareVersion { get; set; }
        public string InitInstrumentName { get; set; }
        public DeviceConfiguration InitDeviceConfiguration { get; set; }
    }
}
