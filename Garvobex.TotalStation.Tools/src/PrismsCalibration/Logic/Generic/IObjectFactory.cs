/*
 * Per-measurement-type factory for the parts a calibration needs. It supplies the file exporter,
 * the state handler bound to an instrument, logger and model, the simulator values creator, the
 * list row creator and the capabilities checker.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface IObjectFactory
    {
        IFileExporter CreateFileExporter();

        ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, MeasurementModel measurementModel);

        ISimulatorValuesCreator CreateSimulatorValuesCreator();

        IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel);

        ICapabilitiesChecker CreateCapabilitiesChecker();
    }
}
