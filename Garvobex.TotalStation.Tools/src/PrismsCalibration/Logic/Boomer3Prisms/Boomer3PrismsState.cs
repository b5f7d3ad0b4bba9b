/*
 * Steps of the three-prism Boomer calibration: one pass with the total station on the left, a
 * repeat on the right, then finish.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    public enum Boomer3PrismsState
    {
        TotalStationToTheLeft,
        CheckBubble1,
        RearLaser1,
        FrontLaser1,
        Console1,
        RearPrism1,
        FrontLeftPrism,
        TotalStationToTheRight,
        CheckBubble2,
        RearLaser2,
        FrontLaser2,
        Console2,
        RearPrism2,
        FrontRightPrism,
        MeasureFinished
    }
}
