using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System.Text;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    /// <summary>
    /// All export behaviour comes from RigPrismFileExporterBase. The calibration measures no rig
    /// prism, so this type adds no measure lines and no prism settings lines.
    /// </summary>
    public class CalibrationFileExporter : RigPrismFileExporterBase
    {
        public CalibrationFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        { }

        protected override PrismSettings GetPrismSettings()
        {
            // The base writes no prism type or constant lines for null.
            return null;
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
        }
    }
}
