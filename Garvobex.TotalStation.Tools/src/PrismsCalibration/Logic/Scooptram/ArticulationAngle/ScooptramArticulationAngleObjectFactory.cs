/*
 * Builds the components of the Scooptram articulation angle calibration. The state handler
 * receives the caller's measurement model. The list-view item creator gets the state infos and the
 * measure data to display. Simulator values come from ScooptramSimulatorValuesCreator and
 * capability checks from ScooptramCapabilitiesChecker. The factory keeps no fields, so every call
 * returns a newly built instance with nothing shared between them.
 */
using System;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle
{
    public class ScooptramArticulationAngleObjectFactory : IObjectFactory
    {
        public IFileExporter CreateFileExporter()
        {
            throw new NotImplementedException("Exporting articulation angle to a parameter file is not yet supported by RCS");
        }

        public ICalibrationStateHandler CreateStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation,
            ILogger logger, MeasurementModel measurementModel)
        {
            return new ScooptramArticulationAngleStateHandler(invokeHandler, totalStation, logger, measurementModel);
        }

        public ISimulatorValuesCreator CreateSimulatorValuesCreator()
        {
            return new ScooptramSimulatorValuesCreator();
        }

        public IListViewItemCreator CreateListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData,
            MeasurementModel measurementModel)
        {
            return new ScooptramArticulationAngleListViewItemCreator(measureStateInfos, measureData);
        }

        public ICapabilitiesChecker CreateCapabilitiesChecker()
        {
            return new ScooptramCapabilitiesChecker();
        }
    }
}
