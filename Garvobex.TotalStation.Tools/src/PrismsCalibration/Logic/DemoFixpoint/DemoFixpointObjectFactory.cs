/*
 * Supplies the demo fixpoint versions of the objects the prism calibration flow needs: exporter,
 * state handler, simulator values, list view item creator and capabilities checker. The database
 * file creator given at construction goes to every exporter it makes. Each call builds new
 * instances.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Atlas.Common.ManagerUtils;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public DemoFixpointObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new DemoFixpointFileExporter(_databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(
            IInvokeHandler invokeHandler,
            ITotalStation totalStation,
            ILogger logger,
            MeasurementModel measurementModel)
        {
            // Each state handler gets its own DemoFixpointFormInteraction on the same invoke
            // handler, so the remembered prism type lasts only as long as that handler.
            return new DemoFixpointStateHandler(
                invokeHandler,
                totalStation,
                logger,
                new DemoFixpointFormInteraction(invokeHandler));
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new DemoFixpointSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            // Gets the shared state infos and the measure data whose StateNumber picks rows.
            return new DemoFixpointListViewItemCreator(measureStateInfos, measureData);
        }

        public Tools.Capabilities.ICapabilitiesChecker CreateCapabilitiesChecker() 
            => new DemoFixpointCapabilitiesChecker();
    }
}
