/*
 * Connects the demo fixpoint measure to the shared rig prism exporter. The database file creator
 * goes to the base class, and the prism settings the base asks for come from a default-constructed
 * PrismSettings.
 */
using System;
using System.Text;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointFileExporter : RigPrismFileExporterBase
    {
        public DemoFixpointFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
        }

        protected override PrismSettings GetPrismSettings()
        {
            // Builds a new instance on each call and sets no values.
            return new PrismSettings();
        }

        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            throw new NotImplementedException();
        }
    }
}
