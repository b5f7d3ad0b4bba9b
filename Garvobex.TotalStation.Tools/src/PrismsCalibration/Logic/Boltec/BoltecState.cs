/*
 * Steps of the Boltec prism calibration, numbered from 0 in declaration order.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public enum BoltecState
    {
        CheckBubble,
        RearDirectionTape,
        FrontDirectionTape,
        CenterPrism,
        LeftPrism,
        RightPrism,
        MeasureFinished
    }
}
