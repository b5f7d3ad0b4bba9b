/*
 * UI callbacks of the instrument calibration: entering information, showing vertical angle errors
 * and results, and saving the report document.
 */
using Atlas.Common.Reporting;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public interface ICalibrationFormsInteraction
    {
        CalibrationInformation ShowEnterInformationDialog();
        void ShowCombinedInvalidVerticalAngleError();
        void ShowTiltInvalidVerticalAngleError();
        void ShowCombinedCalibrationResult(CalibrationMeasureData measureData);
        void ShowTiltCalibrationResult(CalibrationMeasureData measureData);
        void SaveWordReport(ReportDocument calibrationReportDocument);
    }
}
