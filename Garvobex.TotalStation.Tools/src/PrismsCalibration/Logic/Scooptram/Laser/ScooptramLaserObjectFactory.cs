/*
 * Builds the parts of the laser calibration for the generic calibration flow. It supplies a state
 * handler with a new failure dialog and a laser-specific list item creator. It shares the
 * scooptram simulator and capabilities checker types used by the odometer factory, and it has no
 * exporter.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    public class ScooptramLaserObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Laser calibration produces no file, so any caller that asks for an exporter gets an
        /// ApplicationException.
        /// </summary>
        public IFileExporter CreateFileExporter() => throw new ApplicationException("Should not export a file for laser calibration");

        /// <summary>
        /// Each handler gets its own ScooptramLaserAngleFailureForm instance.
        /// </summary>
        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel) =>
            new ScooptramLaserStateHandler(invokeHandler, totalStation, logger, measurementModel, new ScooptramLaserAngleFailureForm());

        public ISimulatorValuesCreator CreateSimulatorValuesCreator() => 
            new ScooptramSimulatorValuesCreator();

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new ScooptramLaserListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new ScooptramCapabilitiesChecker();
        }
    }
}
