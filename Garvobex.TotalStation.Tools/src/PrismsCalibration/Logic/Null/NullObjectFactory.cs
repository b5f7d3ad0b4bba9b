/*
 * Factory for an empty calibration: it supplies a do-nothing handler, simulator filler, list view
 * creator and capabilities checker, and no file exporter.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null
{
    public class NullObjectFactory : IObjectFactory
    {
        public IFileExporter CreateFileExporter()
        {
            // Returns null instead of an exporter, so callers of CreateFileExporter get no object
            // from this factory.
            return null;
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler,
                                                           ITotalStation totalStation,
                                                           ILogger logger,
                                                           MeasurementModel measurementModel)
        {
            // The measurement model is not passed on, so the handler has no model.
            return new NullCalibrationStateHandler(invokeHandler, totalStation, logger);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new NullSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new NullListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new NullCapabilitiesChecker();
        }
    }
}
