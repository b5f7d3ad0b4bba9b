/*
 * Builds the object set for the Boltec variant of direction calibration. It supplies a direction
 * file exporter built over the injected database file creator, a direction state handler, a
 * simulator values creator, a list view item creator and a capabilities checker. Only the state
 * handler gets a Boltec-specific argument.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    class BoltecDirectionObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Held for the lifetime of the factory and handed to every exporter it creates.
        /// </summary>
        private readonly IDatabaseFileCreator _databaseFileCreator;
        public BoltecDirectionObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new DirectionFileExporter(_databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler,
                                                           ITotalStation totalStation,
                                                           ILogger logger,
                                                           MeasurementModel measurementModel)
        {
            // Settings are read from ApplicationSettings.Current.Direction when the handler is
            // created, and the measurementModel argument is not passed on, so the handler works
            // only from DirectionType.Boltec and those settings.
            return new DirectionStateHandler(invokeHandler,
                                             totalStation,
                                             logger,
                                             ApplicationSettings.Current.Direction, DirectionType.Boltec);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new DirectionSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new DirectionListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new DirectionCapabilitiesChecker();
        }
    }

}
