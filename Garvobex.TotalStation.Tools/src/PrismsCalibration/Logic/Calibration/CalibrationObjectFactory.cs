/*
 * Supplies the calibration variants of the exporter, state handler, simulator value creator, list
 * view item creator and capabilities checker behind IObjectFactory. Every call returns a new
 * instance, and only the database file creator is kept between calls.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public CalibrationObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new CalibrationFileExporter(_databaseFileCreator);
        }

        /// <summary>
        /// The measurement model is ignored, and the state handler gets its own
        /// CalibrationFormsInteraction built on the same invoke handler.
        /// </summary>
        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel)
        {
            return new CalibrationStateHandler(invokeHandler, totalStation, logger, new CalibrationFormsInteraction(invokeHandler));
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new CalibrationSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            // The measurement model argument is not passed on.
            return new CalibrationListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new CalibrationCapabilitiesChecker();
        }
    }
}
