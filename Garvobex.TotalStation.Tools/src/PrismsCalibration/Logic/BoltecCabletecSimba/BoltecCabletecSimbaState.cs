/*
 * Steps of the combined Boltec, Cabletec and Simba prism calibration, from rig level check through
 * tape directions and prisms to the measurement difference and finish.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public enum BoltecCabletecSimbaState
    {
        CheckRigLevel,
        CheckBubble,
        RearDirectionTape,
        FrontDirectionTape,
        LeftDirectionTape,
        RightDirectionTape,
        ZeroPrism,
        LeftPrism,
        RightPrism,
        CenterPrismFirstMeasure,
        CenterPrism,
        MeasurementDifference,
        MeasureFinished
    }
}
