/*
 * Writes the Scooptram odometer calibration result into a rig database file. The base exporter
 * handles the file, and this subclass adds one line holding the coefficient from the measure data.
 */
using System.Globalization;
using System.Text;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer
{
    public class ScooptramOdometerFileExporter : RigPrismFileExporterBase
    {
        public ScooptramOdometerFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
        }

        protected override PrismSettings GetPrismSettings()
        {
            return null;
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            // The cast throws InvalidCastException if any other IMeasureData type is passed in.
            var data = (ScooptramOdometerMeasureData) measureData;
            sb.AppendLine("DBI_INP_K_ODOMETER 0 0 = " + GetOdometerCoefficient(data));
        }

        private static string GetOdometerCoefficient(ScooptramOdometerMeasureData scooptramMeasureData)
        {
            // Gives six decimals and an exponent, e.g. 0.05 becomes "5.000000E-002"; the invariant
            // culture keeps a period as the decimal separator on every machine.
            return scooptramMeasureData.GetOdometerCoefficient().ToString("E", CultureInfo.InvariantCulture);
        }
    }
}
