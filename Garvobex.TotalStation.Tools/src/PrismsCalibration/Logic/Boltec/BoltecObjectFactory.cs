/*
 * Builds the Boltec-specific calibration collaborators behind IObjectFactory: file exporter, state
 * handler, simulator filler, list view item creator and capabilities checker. Every Create call
 * returns a new instance. The database file creator given at construction is the only state kept,
 * and it is handed to each exporter created here.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public BoltecObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }
        public IFileExporter CreateFileExporter()
        {
            return new BoltecFileExporter(_databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel)
        {
            // Passes the Boltec section of ApplicationSettings.Current as read at this call, plus
            // a fresh BoltecFormsInteraction that the handler can use to ask the user for an
            // offset through a dialog.
            return new BoltecStateHandler(invokeHandler, totalStation, logger, ApplicationSettings.Current.Boltec, new BoltecFormsInteraction());
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new BoltecSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new BoltecListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new BoltecCapabilitiesChecker();
        }
    }
}
