/*
 * An empty class holding only a public parameterless constructor.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report
{
    public class ValidationReportDataCollector
    {
        public ValidationReportDataCollector()
        {
        }
    }
}
