/*
 * Builds the Boomer-specific collaborators of the prism calibration. These are the file exporter,
 * the state handler, the simulator filler, the list-view item creator and the capabilities
 * checker. The exporter and state handler take the measure mode, extra-measure flag and Boomer
 * settings from the static ObjectFactory and ApplicationSettings.Current at the moment each Create
 * method runs. Those values should therefore be set before the objects are created. The injected
 * database file creator is shared by every exporter this factory builds.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Capabilities;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerObjectFactory : IObjectFactory
  {
    private readonly IDatabaseFileCreator _databaseFileCreator;

    public BoomerObjectFactory(IDatabaseFileCreator databaseFileCreator)
    {
      _databaseFileCreator = databaseFileCreator;
    }

    public IFileExporter CreateFileExporter()
    {
      return new BoomerFileExporter( ObjectFactory.MeasureMode, ApplicationSettings.Current, _databaseFileCreator );
    }

    /// <summary>
    /// The measurementModel argument is not used; the Boomer flow depends only on the settings and
    /// flags passed through.
    /// </summary>
    public ICalibrationStateHandler CreateStateHandler( IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger,
                                                        MeasurementModel measurementModel )
    {
      return new BoomerStateHandler( invokeHandler, totalStation, logger, ApplicationSettings.Current.Boomer,
                                     ObjectFactory.EnableExtraMeasures, ObjectFactory.MeasureMode );
    }

    public ISimulatorValuesCreator CreateSimulatorValuesCreator()
    {
      return new BoomerSimulatorValuesCreator();
    }

    /// <summary>
    /// The measurementModel argument is ignored here as well.
    /// </summary>
    public IListViewItemCreator CreateListViewItemCreator( StateInfoCollection measureStateInfos, IMeasureData measureData,
                                                           MeasurementModel measurementModel )
    {
      return new BoomerListViewItemCreator( measureStateInfos, measureData );
    }

    public ICapabilitiesChecker CreateCapabilitiesChecker()
    {
      return new BoomerCapabilitiesChecker();
    }
  }
}
