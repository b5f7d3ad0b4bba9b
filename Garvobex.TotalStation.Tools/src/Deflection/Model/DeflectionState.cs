/*
 * Steps of a deflection measurement, numbered from 0 in declaration order.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    public enum DeflectionState
    {
        WaitingForMeasureInfo,
        WaitingForMeasureSeries,
        CheckTotalStationInclination,
        MeasureBoomPrism,
        MeasureFeedPrism,
        MeasureMatrix,
        MeasureMatrixEndPosition
    }
}
