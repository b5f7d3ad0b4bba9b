/*
 * Supplies the BoomerFaro3Prisms versions of the generic calibration parts: the file exporter,
 * state handler, simulator values, list view item creator and capabilities checker. The exporter
 * and the state handler each read the static ObjectFactory.MeasureMode when they are created and
 * keep that value, so they agree only if both are created after the mode is chosen. The state
 * handler takes its tolerances and prism settings from
 * ApplicationSettings.Current.BoomerFaro3Prisms.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    using Atlas.Common.ManagerUtils;
    using Garvobex.TotalStation.Lib.Common;
    using Garvobex.TotalStation.Lib.GeoCom;
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
    using Garvobex.TotalStation.Tools.Capabilities;
    using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
    using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

    public class BoomerFaro3PrismsObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Passed unchanged to every exporter this factory creates.
        /// </summary>
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public BoomerFaro3PrismsObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            // The measure mode is read on each call, so a mode change affects only exporters
            // created afterwards.
            return new BoomerFaro3PrismsFileExporter(ObjectFactory.MeasureMode, _databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel)
        {
            return new BoomerFaro3PrismsStateHandler(invokeHandler, totalStation, logger,
                ApplicationSettings.Current.BoomerFaro3Prisms,
                ObjectFactory.MeasureMode);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new BoomerFaro3PrismsSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new BoomerFaro3PrismsListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new BoomerFaro3PrismsCapabilitiesChecker();
        }
    }
}
