/*
 * Which machine family a direction calibration is for.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public enum DirectionType
    {
        Simba,
        Boltec
    }
}
