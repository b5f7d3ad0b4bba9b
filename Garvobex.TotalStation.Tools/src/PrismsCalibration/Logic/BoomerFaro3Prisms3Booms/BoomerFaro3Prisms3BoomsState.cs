/*
 * Steps of the Faro three-prism, three-boom calibration: a sphere swap, then left and right passes
 * measuring rear and front prisms.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public enum BoomerFaro3Prisms3BoomsState
    {
        ReplaceFaroSpheresWithPrisms,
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
