/*
 * Builds the Scaletec version of each calibration component. The database file creator from the
 * constructor goes into every exporter it creates. CreateMeasureData returns a fresh record that
 * starts at CheckBubble. The state handler is given ApplicationSettings.Current.Scaletec and the
 * static ObjectFactory.MeasureMode as they are when it is created, and keeps both in fields. The
 * list-view item creator gets the state infos and the measure data to display.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public ScaletecObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new ScaletecFileExporter(_databaseFileCreator);
        }

        public IMeasureData CreateMeasureData()
        {
            return new ScaletecMeasureData();
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel)
        {
            return new ScaletecStateHandler(invokeHandler, totalStation, logger, ApplicationSettings.Current.Scaletec, ObjectFactory.MeasureMode);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new ScaletecSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData,
            MeasurementModel measurementModel)
        {
            return new ScaletecListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new ScaletecCapabilitiesChecker();
        }
    }
}
