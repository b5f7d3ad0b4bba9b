/*
 * Writes Boltec rig prism calibration results as text by overriding RigPrismFileExporterBase
 * hooks. GetPrismSettings supplies the left/right prism settings from the current application
 * settings. BuildMeasureDataString appends numbered DBI_CC_TSN_RIG_PRISM_COORDINATES lines for the
 * left and right prism coordinates, then a fixed calibration status line.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using System;
using System.Globalization;
using System.Text;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecFileExporter : RigPrismFileExporterBase
    {
        public BoltecFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
        }

        protected override PrismSettings GetPrismSettings()
        {
            return ApplicationSettings.Current.Boltec.PrismSettingsLeftRightPrism;
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            // Any other IMeasureData type makes this cast throw InvalidCastException.
            var boltecMeasureData = (BoltecMeasureData)measureData;

            BuildLine(sb, 0, boltecMeasureData.LeftPrism.X);
            BuildLine(sb, 0, boltecMeasureData.LeftPrism.X);
            BuildLine(sb, 1, boltecMeasureData.LeftPrism.Y);
            BuildLine(sb, 2, boltecMeasureData.LeftPrism.Z);

            BuildLine(sb, 3, boltecMeasureData.RightPrism.X);
            BuildLine(sb, 4, boltecMeasureData.RightPrism.Y);
            BuildLine(sb, 5, boltecMeasureData.RightPrism.Z);

            sb.AppendLine("DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 0 0 = 0");
        }

        private void BuildLine(StringBuilder sb, int parameterNumber, double parameterValue)
        {
            // Rounds to three decimals using Math.Round's default midpoint-to-even rule, so
            // 1.23456 becomes 1.235.
            parameterValue = Math.Round(parameterValue, 3);

            sb.Append("DBI_CC_TSN_RIG_PRISM_COORDINATES 0 ");
            sb.Append(parameterNumber);
            sb.Append(" = ");
            // Invariant culture keeps the decimal point whatever the locale. The E format gives
            // six fraction digits and a three-digit exponent, so 1.235 is written as
            // 1.235000E+000.
            sb.Append(parameterValue.ToString("E", CultureInfo.InvariantCulture));
            sb.Append(Environment.NewLine);
        }
    }
}
