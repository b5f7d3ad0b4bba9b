/*
 * Three light states; by default Red is 0, Yellow 1 and Green 2.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls
{
    public enum TrafficLightStateEnum
    {
        Red,
        Yellow,
        Green
    }
}
