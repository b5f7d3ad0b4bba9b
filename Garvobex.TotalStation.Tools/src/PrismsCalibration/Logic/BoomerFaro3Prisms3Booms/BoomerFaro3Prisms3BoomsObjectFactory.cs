/*
 * Creates the parts used by this calibration: file exporter, state handler, simulator value
 * creator, list view item creator and capabilities checker. Every exporter it creates shares the
 * database file creator given to the constructor. The measure mode is read from
 * ObjectFactory.MeasureMode each time a creator method is called.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public class BoomerFaro3Prisms3BoomsObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public BoomerFaro3Prisms3BoomsObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new BoomerFaro3Prisms3BoomsFileExporter(ObjectFactory.MeasureMode, _databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel)
        {
            // Uses the BoomerFaro3Prisms settings of the current application settings. The
            // measurement model argument is not passed on.
            return new BoomerFaro3Prisms3BoomsStateHandler(invokeHandler, totalStation, logger, ApplicationSettings.Current.BoomerFaro3Prisms, ObjectFactory.MeasureMode);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new BoomerFaro3Prisms3BoomsSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            // Only the state infos and the measure data reach the item creator. The measurement
            // model is not passed on.
            return new BoomerFaro3Prisms3BoomsListViewItemCreator(measureStateInfos, measureData);
        }
        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new BoomerFaro3Prisms3BoomsCapabilitiesChecker();
        }
    }
}
