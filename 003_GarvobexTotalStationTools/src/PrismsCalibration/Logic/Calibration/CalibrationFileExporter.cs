using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    /// <summary>
    /// All export behaviour comes from RigPrismFileExporterBase; this type adds none.
    /// </summary>
    public class CalibrationFileExporter : RigPrismFileExporterBase
    {
        public CalibrationFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        { }
    }
}
