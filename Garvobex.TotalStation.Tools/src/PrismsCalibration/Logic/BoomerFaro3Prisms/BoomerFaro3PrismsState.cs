/*
 * Steps of the Faro three-prism Boomer calibration: a sphere-to-prism swap, then a left pass and a
 * right pass.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    public enum BoomerFaro3PrismsState
    {
        ReplaceFaroSpheresWithPrisms,
        TotalStationToTheLeft,
        CheckBubble1,
        RearLaser1,
        FrontLaser1,
        Console1,
        RearRightPrism1,
        LeftPrism,
        TotalStationToTheRight,
        CheckBubble2,
        RearLaser2,
        FrontLaser2,
        Console2,
        RearRightPrism2,
        FrontRightPrism,
        MeasureFinished
    }
}
