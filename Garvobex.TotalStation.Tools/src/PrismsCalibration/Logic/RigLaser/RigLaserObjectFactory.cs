/*
 * Builds the rig laser version of each calibration component. The database file creator given to
 * the constructor is kept and passed to every exporter it creates. The state handler receives
 * ApplicationSettings.Current.RigLaser as it stands when the handler is built. The list-view item
 * creator gets the state infos and the measure data to display. The capabilities checker it
 * returns requires both a laser pointer and an extended-range reflectorless EDM.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public RigLaserObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new RigLaserFileExporter(_databaseFileCreator);
        }      

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation,
            ILogger logger, MeasurementModel measurementModel)
        {
            return new RigLaserStateHandler(invokeHandler, totalStation, logger, ApplicationSettings.Current.RigLaser);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new RigLaserSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData,
            MeasurementModel measurementModel)
        {
            return new RigLaserListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new RigLaserCapabilitiesChecker();
        }
    }
}
