/*
 * Contract for starting a measurement, with progress messages on one event and completion on
 * another.
 */
using System;

namespace Garvobex.TotalStation.Lib.Common
{
    public interface IStateHandler
    {
        void PerformMeasurementAsync();

        event MeasuringMessageChangedEventHandler MeasuringMessageChanged;

        event Action MeasurementCompleted;
    }
}
