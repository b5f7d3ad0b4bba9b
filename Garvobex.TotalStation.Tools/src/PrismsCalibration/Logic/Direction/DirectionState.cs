/*
 * Steps of the direction calibration, numbered from 0 in declaration order.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public enum DirectionState
    {
        CheckBubble,
        Direction1,
        Direction2,
        Direction3,
        Direction4,
        MeasureFinished
    }
}
