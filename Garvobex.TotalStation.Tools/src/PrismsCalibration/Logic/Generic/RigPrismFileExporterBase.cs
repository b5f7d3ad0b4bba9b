/*
 * Produces database content for rig prism calibrations. The subclass writes its measure data lines
 * into a StringBuilder, and the prism type and prism constant from GetPrismSettings are appended
 * after them. The result is written by the base exporter's file creator.
 */
using Garvobex.TotalStation.Lib.Common;
using System.Globalization;
using System.Text;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public abstract class RigPrismFileExporterBase : DatabaseFileExporterBase
    {
        protected abstract PrismSettings GetPrismSettings();
        protected abstract void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData);

        protected RigPrismFileExporterBase(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
        }

        protected override string GetDatabaseContent(IMeasureData measureData)
        {
            var result = new StringBuilder();
            // Measure data lines come first and prism lines follow them.
            BuildMeasureDataString(result, measureData);
            BuildPrismSettingsString(result);
            return result.ToString();
        }

        private void BuildPrismSettingsString(StringBuilder sb)
        {
            PrismSettings prismSettings = GetPrismSettings();
            // With null settings, the content holds only the measure data lines.
            if (prismSettings != null)
            {
                PrismTypeInfo prismTypeInfo = PrismTypeInfo.All.GetByPrismType(prismSettings.PrismType);
                // The same type value is written for indices 0 to 3.
                int rcsPrismType = (int)prismTypeInfo.RCSPrismType;
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_TYPE 0 0 = " + rcsPrismType);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_TYPE 1 0 = " + rcsPrismType);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_TYPE 2 0 = " + rcsPrismType);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_TYPE 3 0 = " + rcsPrismType);

                // The invariant "E" format uses six decimals and a three-digit exponent, so 0.0175
                // m becomes 1.750000E-002 whatever the machine's culture.
                string prismConstant = prismSettings.UserPrismConstantInMeter.ToString("E", CultureInfo.InvariantCulture);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_CONSTANT 0 0 = " + prismConstant);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_CONSTANT 1 0 = " + prismConstant);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_CONSTANT 2 0 = " + prismConstant);
                sb.AppendLine("DBI_CC_TSN_TOOL_RIG_PRISM_CONSTANT 3 0 = " + prismConstant);
            }
        }
    }
}
