/*
 * Writes Scaletec calibration results as rig-prism parameter lines. The base exporter receives the
 * database file creator, and the prism settings are the Scaletec left/right prism settings.
 * BuildMeasureDataString appends one formatted line per coordinate entry, using parameter numbers
 * 0 to 5.
 */
using System.Globalization;
using System.Text;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecFileExporter : RigPrismFileExporterBase
    {
        public ScaletecFileExporter(IDatabaseFileCreator databaseFileCreator) 
            : base(databaseFileCreator)
        {
        }

        protected override PrismSettings GetPrismSettings()
        {
            return ApplicationSettings.Current.Scaletec.PrismSettingsLeftRightPrism;
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            // The cast throws InvalidCastException if measureData is not a ScaletecMeasureData.
            // The coordinates written are the prism offsets from the rig centre that the state
            // handler stores.
            ScaletecMeasureData scaletecMeasureData = (ScaletecMeasureData) measureData;

            BuildLine(sb, 0, scaletecMeasureData.LeftPrism.X);
            BuildLine(sb, 0, scaletecMeasureData.LeftPrism.X);
            BuildLine(sb, 1, scaletecMeasureData.LeftPrism.Y);
            BuildLine(sb, 2, scaletecMeasureData.LeftPrism.Z);
            BuildLine(sb, 3, scaletecMeasureData.RightPrism.X);
            BuildLine(sb, 4, scaletecMeasureData.RightPrism.Y);
            BuildLine(sb, 5, scaletecMeasureData.RightPrism.Z);
        }

        /// <summary>
        /// Rounds to three decimals (midpoint-to-even by default) and writes scientific notation in
        /// the invariant culture, so the separator is a dot on every locale. For example, parameter
        /// 3 with 1.23456 gives "DBI_CC_TSN_RIG_PRISM_COORDINATES 0 3 = 1.235000E+000" followed by
        /// Environment.NewLine.
        /// </summary>
        private void BuildLine(StringBuilder sb, int parameterNumber, double parameterValue)
        {
            parameterValue = System.Math.Round(parameterValue, 3);
            sb.Append("DBI_CC_TSN_RIG_PRISM_COORDINATES 0 " + parameterNumber + " = " + parameterValue.ToString("E", CultureInfo.InvariantCulture) + System.Environment.NewLine);
        }
    }
}
