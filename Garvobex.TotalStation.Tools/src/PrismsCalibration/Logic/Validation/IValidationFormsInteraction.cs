/*
 * Lets validation logic ask the form layer for the prism type and hand it report data to display.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public interface IValidationFormsInteraction
    {
        BAP_PRISMTYPE GetPrismType();
        void DisplayResult(ValidationReportData measureData);
    }
}
