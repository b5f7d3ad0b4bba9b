/*
 * Switch value for the laser, lock, ATR and incline commands, where OFF is 0.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum ON_OFF_TYPE
    {
        OFF = 0,
        ON = 1
    }
}
