/*
 * Steps of the Boomer prism calibration, numbered from 0 in declaration order.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
    public enum BoomerState
    {
        CheckBubble,
        RearLaser,
        FrontLaser,
        Console,
        RearPrism,
        FrontPrism,
        ExtraMeasures,
        MeasureFinished
    }
}
