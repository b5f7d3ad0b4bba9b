/*
 * Starts at 100, so the members take the values 100 to 104.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public enum DemoFixpointState
    {
        PlaceInTunnelLineMiddlePoint = 100,
        CheckBubble,
        PointInTunnelLineDirection,
        MeasurePrism,
        MeasureFinished
    }
}
