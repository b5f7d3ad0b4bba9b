/*
 * Fits the direction measurement into the rig prism export: the constructor passes the database
 * file creator to RigPrismFileExporterBase, and the two overrides fill the hooks that base class
 * declares for prism settings and measurement text.
 */
using System;
using System.Text;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    /// <summary>
    /// Exporter for the direction measurement. The database file creator is handed to the base
    /// class.
    /// </summary>
    public class DirectionFileExporter : RigPrismFileExporterBase
    {
        public DirectionFileExporter(IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
        }

        protected override PrismSettings GetPrismSettings()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The method returns nothing, so any text for a measurement goes into the caller's sb.
        /// </summary>
        protected override void BuildMeasureDataString(StringBuilder sb, IMeasureData measureData)
        {
            throw new NotImplementedException();
        }
    }
}
