/*
 * Steps of a precision measurement, numbered from 0 in declaration order.
 */
namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public enum PrecisionState
    {
        WaitingForMeasureInfo,
        CheckBubble,
        NavigateRearLaser,
        NavigateFrontLaser,
        NavigateDepth,
        WaitingForMeasureSeries,
        DeviationMeasure
    }
}
