/*
 * Builds the parts of the odometer calibration for the generic calibration flow. It creates an
 * exporter over the injected database file creator and a state handler with a new
 * ScooptramFormsInteraction for odometer input. The list item creator is the generic scooptram
 * one, parameterized with the odometer measure data and state enum. The simulator and capabilities
 * checker types are the same ones the laser factory uses.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Odometer
{
    public class ScooptramOdometerObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Every exporter this factory creates shares this one creator instance.
        /// </summary>
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public ScooptramOdometerObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter() => 
            new ScooptramOdometerFileExporter(_databaseFileCreator);

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel) =>
            new ScooptramOdometerStateHandler(invokeHandler, totalStation, logger, measurementModel, new ScooptramFormsInteraction());

        public ISimulatorValuesCreator CreateSimulatorValuesCreator() => 
            new ScooptramSimulatorValuesCreator();

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            // Unlike the laser factory, this uses the generic creator, handing it the enum type to
            // enumerate the odometer states.
            return new ScooptramListViewItemCreator<ScooptramOdometerMeasureData>(typeof(ScooptramOdometerState), measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new ScooptramCapabilitiesChecker();
        }
    }
}
