/*
 * Exports a three-boom calibration by handing the measure mode and three prism points to
 * FaroFileContentCreator. The points go in this order: front-left, front-right, then rear. The
 * text that call returns becomes the database file content.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public class BoomerFaro3Prisms3BoomsFileExporter : DatabaseFileExporterBase
    {
        private readonly MeasureMode _measureMode;

        public BoomerFaro3Prisms3BoomsFileExporter(MeasureMode measureMode, IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
            _measureMode = measureMode;
        }

        protected override string GetDatabaseContent(IMeasureData measureData)
        {
            // The cast throws InvalidCastException if another IMeasureData type is passed in.
            var data = (BoomerFaro3Prisms3BoomsMeasureData)measureData;
            return FaroFileContentCreator.GetDatabaseContent(_measureMode, new AcPoint[] { data.FrontLeftPrism, data.FrontRightPrism, data.RearPrism1 });
        }
    }
}
