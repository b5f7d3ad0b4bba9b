/*
 * Builds the collaborators for three-prism Boomer calibration behind IObjectFactory, and each
 * Create call returns a new instance. The exporter and the state handler both receive
 * ObjectFactory.MeasureMode as it stands at the moment of the call, so the mode must be set before
 * they are created. The state handler uses that mode to choose its laser angle margin.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public class Boomer3PrismsObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public Boomer3PrismsObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }
        public IFileExporter CreateFileExporter()
        {
            // The exporter receives the whole current application settings object and the shared
            // database file creator, not just the Boomer3Prisms section that the state handler
            // gets.
            return new Boomer3PrismsFileExporter(ObjectFactory.MeasureMode, ApplicationSettings.Current, _databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel)
        {
            return new Boomer3PrismsStateHandler(invokeHandler, totalStation, logger, ApplicationSettings.Current.Boomer3Prisms, ObjectFactory.MeasureMode);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new Boomer3PrismsSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new Boomer3PrismsListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new Boomer3PrismCapabilitiesChecker();
        }
    }
}
