/*
 * Supplies the direction calibration objects for the Simba rig: direction exporter, state handler,
 * simulator values, list view item creator and capabilities checker. The database file creator
 * from the constructor goes to each exporter. Each state handler is fixed to DirectionType.Simba,
 * which picks the rig image and target markers shown to the user.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Atlas.Common.ManagerUtils;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public class CabletecSimbaDirectionObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public CabletecSimbaDirectionObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new DirectionFileExporter(_databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(
            IInvokeHandler invokeHandler,
            ITotalStation totalStation,
            ILogger logger,
            MeasurementModel measurementModel)
        {
            // Takes the DirectionSettings object that is current at this call, and the handler
            // keeps that reference.
            return new DirectionStateHandler(
                invokeHandler,
                totalStation,
                logger,
                ApplicationSettings.Current.Direction, DirectionType.Simba);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new DirectionSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            // The measurement model is not used for direction list items.
            return new DirectionListViewItemCreator(measureStateInfos, measureData);
        }

        public Tools.Capabilities.ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new DirectionCapabilitiesChecker();
        }
    }
}
