/*
 * Steps of an instrument calibration. After information entry, initialization and inclination, it
 * runs combined, ATR and tilt stages, each with face 1 and face 2 measurements, and ends with
 * report generation.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public enum CalibrationState
    {
        Information,
        Initialize,
        AdjustInclination,
        CombinedShowInformation,
        CombinedMeasureCheckFace,
        CombinedMeasureFace1Time1,
        CombinedMeasureFace2Time1,
        CombinedMeasureFace1Time2,
        CombinedMeasureFace2Time2,
        AtrShowInformation,
        AtrMeasureFace1,
        AtrMeasureFace2,
        AtrShowResult,
        TiltShowInformation,
        TiltMeasureFace1Time1,
        TiltMeasureFace2Time1,
        TiltMeasureFace1Time2,
        TiltMeasureFace2Time2,
        CalibrationFinishedGenerateReport,
    }
}
