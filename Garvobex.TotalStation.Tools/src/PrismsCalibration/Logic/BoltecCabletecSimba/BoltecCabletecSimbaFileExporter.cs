/*
 * Writes the result of a Boltec Cabletec Simba calibration as parameter lines. The base exporter
 * uses the left/right prism settings from the global application settings. This class then appends
 * one line per prism coordinate, optional centre prism lines, and a closing status line.
 */
using System;
using System.Globalization;
using System.Text;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public class BoltecCabletecSimbaFileExporter : RigPrismFileExporterBase
    {
        public BoltecCabletecSimbaFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator) {}
      
        protected override PrismSettings GetPrismSettings()
        {
            return ApplicationSettings.Current.BoltecCabletecSimba.PrismSettingsLeftRightPrism;
        }

        /// <summary>
        /// The measure data is cast to the Simba type, so any other IMeasureData throws an
        /// InvalidCastException. The three centre prism lines are added only when
        /// HasCenterPrismMeasurements is set.
        /// </summary>
        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            var boltecCabletecSimbaMeasureData = (BoltecCabletecSimbaMeasureData) measureData;
            sb.Append(";");
            sb.Append(Environment.NewLine);
            var counter = 0;
            BuildLine(sb, counter, boltecCabletecSimbaMeasureData.LeftPrism.X);
            BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.LeftPrism.X);
            BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.LeftPrism.Y);
            BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.LeftPrism.Z);
            BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.RightPrism.X);
            BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.RightPrism.Y);
            BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.RightPrism.Z);
            if (boltecCabletecSimbaMeasureData.HasCenterPrismMeasurements)
            {
                BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.CenterPrism.X);
                BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.CenterPrism.Y);
                BuildLine(sb, counter++, boltecCabletecSimbaMeasureData.CenterPrism.Z);
            }
            
            // This fixed status line always ends the block, whether or not centre prism lines were
            // written.
            sb.AppendLine("DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 0 0 = 0");
        }

        /// <summary>
        /// Rounds to three decimals and then writes the value in invariant exponent format. For
        /// example, parameter 3 with value 1.23456 gives "DBI_CC_TSN_RIG_PRISM_COORDINATES 0 3 =
        /// 1.235000E+000".
        /// </summary>
        private void BuildLine(StringBuilder sb, int parameterNumber, double parameterValue)
        {
            parameterValue = Math.Round(parameterValue, 3);
            sb.Append("DBI_CC_TSN_RIG_PRISM_COORDINATES 0 ");
            sb.Append(parameterNumber);
            sb.Append(" = ");
            // The invariant culture keeps the decimal separator a dot on any system locale.
            sb.Append(parameterValue.ToString("E", CultureInfo.InvariantCulture));
            sb.Append(Environment.NewLine);
        }
    }
}
