/*
 * Builds the validation measure's collaborators: the exporter, state handler, simulator values,
 * list view items and capabilities checker. Each call returns new objects, so every measure
 * started through PerformMeasurePresenter.CreateNewMeasure gets calculators with no earlier
 * readings.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationObjectFactory : IObjectFactory
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public ValidationObjectFactory(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public IFileExporter CreateFileExporter()
        {
            return new ValidationFileExporter(_databaseFileCreator);
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, Lib.GeoCom.ILogger logger, MeasurementModel measurementModel)
        {
            // The AngleCalculator passed here is a separate instance from the one each
            // DistanceCalculator creates for itself, so readings added to one are not seen by the
            // other.
            return new ValidationStateHandler(
                invokeHandler,
                totalStation,
                logger,
                new ValidationFormsInteraction(),
                new AngleCalculator(),
                new DistanceCalculator());
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new ValidationSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, MeasurementModel measurementModel)
        {
            return new ValidationListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            // A non-null checker makes the presenter run the capability check, whose validation
            // hook returns true.
            return new ValidationCapabilitiesChecker();
        }
    }
}
