/*
 * State handler for one calibration measurement, exposing its data, model, state list, current
 * state info and finished flags.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface ICalibrationStateHandler : IStateHandler
    {
        IMeasureData MeasureData { get; }

        MeasurementModel MeasurementModel { get; }

        bool IsInFinishedState { get; }
        
        bool ShouldDisableActionWhenFinished { get; }

        StateInfoCollection StateInfos { get; }
        
        StateInfo GetCurrentStateInfo();
    }
}
