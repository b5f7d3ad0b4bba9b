/*
 * Two-value mode passed to AUT_MakePositioning and AUT_ChangeFace; AUT_POSITION is 0.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum AUT_ATRMODE
    {
        AUT_POSITION = 0,
        AUT_TARGET = 1
    }
}
