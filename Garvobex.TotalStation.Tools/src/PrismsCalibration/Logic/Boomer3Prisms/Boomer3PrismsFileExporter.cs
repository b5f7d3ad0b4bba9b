/*
 * Writes the result of a three-prism rig calibration as parameter lines in a database file. Two
 * overrides supply content to the base exporter. GetPrismSettings returns the attached-prism
 * settings from the application settings. BuildMeasureDataString casts the measure data and writes
 * four status lines. It then writes nine coordinate lines for each boom index through BuildLine.
 */
using System;
using System.Globalization;
using System.Text;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public class Boomer3PrismsFileExporter : RigPrismFileExporterBase
    {
        private readonly MeasureMode _measureMode;
        private readonly IApplicationSettings _applicationSettings;

        public Boomer3PrismsFileExporter(MeasureMode measureMode, IApplicationSettings applicationSettings, IDatabaseFileCreator databaseFileCreator) : base(databaseFileCreator)
        {
            _measureMode = measureMode;
            _applicationSettings = applicationSettings;
        }

        protected override PrismSettings GetPrismSettings()
        {
            return _applicationSettings.Boomer3Prisms.PrismSettingsAttachedPrism;
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            // The cast throws InvalidCastException if any other IMeasureData type is passed in.
            var data = (Boomer3PrismsMeasureData)measureData;

            // The status is "0" only when the measure mode equals its enum default. Any other mode
            // writes "2", and that value is the same on all four rows.
            var statusValue = _measureMode == default(MeasureMode) ? "0" : "2";
            sb.AppendLine("DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 0 0 = " + statusValue);
            sb.AppendLine("DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 1 0 = " + statusValue);
            sb.AppendLine("DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 2 0 = " + statusValue);
            sb.AppendLine("DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 3 0 = " + statusValue);

            // Indices 0 to 3 inclusive cover four booms, and each gets the same nine values.
            // Parameters 0 to 8 are the X, Y and Z of the front-left, front-right and rear prism,
            // giving 36 coordinate lines in all.
            for (int i = 0; i <= 3; i++)
            {
                BuildLine(sb, i, 0, data.FrontLeftPrism.X);
                BuildLine(sb, i, 1, data.FrontLeftPrism.Y);
                BuildLine(sb, i, 2, data.FrontLeftPrism.Z);
                BuildLine(sb, i, 3, data.FrontRightPrism.X);
                BuildLine(sb, i, 4, data.FrontRightPrism.Y);
                BuildLine(sb, i, 5, data.FrontRightPrism.Z);
                BuildLine(sb, i, 6, data.RearPrism1.X);
                BuildLine(sb, i, 7, data.RearPrism1.Y);
                BuildLine(sb, i, 8, data.RearPrism1.Z);
            }
        }

        private void BuildLine(StringBuilder sb, int boomIndex, int parameterNumber, double parameterValue)
        {
            // Rounding to three decimals comes before formatting. For example, 1.23456 becomes
            // 1.235 and is written as 1.235000E+000.
            parameterValue = Math.Round(parameterValue, 3);
            sb.Append("DBI_CC_TSN_RIG_PRISM_COORDINATES ");
            sb.Append(boomIndex);
            sb.Append(" ");
            sb.Append(parameterNumber);
            sb.Append(" = ");
            // The invariant culture keeps a dot as the decimal separator whatever the machine
            // locale.
            sb.Append(parameterValue.ToString("E", CultureInfo.InvariantCulture));
            sb.Append(Environment.NewLine);
        }
    }
}
