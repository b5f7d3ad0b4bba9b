/*
 * Plugs the rig laser calibration into the shared rig-prism exporter: the database file creator
 * goes to the base class, and the two overrides are the hooks for the prism settings and the text
 * for each measurement.
 */
using System;
using System.Text;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserFileExporter : RigPrismFileExporterBase
    {
        public RigLaserFileExporter(IDatabaseFileCreator databaseFileCreator) : base(databaseFileCreator){}

        protected override PrismSettings GetPrismSettings()
        {
            throw new NotImplementedException();
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            throw new NotImplementedException();
        }
    }
}
