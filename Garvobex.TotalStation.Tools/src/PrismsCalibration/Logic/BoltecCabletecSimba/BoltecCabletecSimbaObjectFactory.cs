/*
 * Creates the full set of Boltec Cabletec Simba calibration objects: the exporter, state handler,
 * simulator seeder, list view builder and capability checker. The database file creator given to
 * the constructor goes to every exporter. The handler always gets the rig settings from the global
 * application settings.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public class BoltecCabletecSimbaObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public BoltecCabletecSimbaObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new BoltecCabletecSimbaFileExporter(_databaseFileCreator);
        }

        /// <summary>
        /// The model is cast to the Simba type, so passing a model made for another rig throws an
        /// InvalidCastException.
        /// </summary>
        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation,
            ILogger logger, MeasurementModel measurementModel)
        {
            return new BoltecCabletecSimbaStateHandler(invokeHandler, totalStation, logger,
                ApplicationSettings.Current.BoltecCabletecSimba, (BoltecCabletecSimbaMeasurementModel) measurementModel);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new BoltecCabletecSimbaSimulatorValuesCreator();
        }

        /// <summary>
        /// The same cast applies here, and the list view reads the model's flags to pick its rows.
        /// </summary>
        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, 
            IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new BoltecCabletecSimbaListViewItemCreator(measureStateInfos, measureData, 
                (BoltecCabletecSimbaMeasurementModel) measurementModel);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new BoltecCabletecSimbaCapabilitiesChecker();
        }
    }
}
