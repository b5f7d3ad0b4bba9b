/*
 * Plugs validation into RigPrismFileExporterBase and passes the shared database file creator to
 * the base. Both hooks, prism settings and measure data text, throw NotImplementedException
 * whenever the base calls them.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System;
using System.Text;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationFileExporter : RigPrismFileExporterBase
    {
        public ValidationFileExporter(IDatabaseFileCreator databaseFileCreator) : base(databaseFileCreator)
        {
        }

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
