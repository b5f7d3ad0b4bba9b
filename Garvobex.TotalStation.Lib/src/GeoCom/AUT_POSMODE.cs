/*
 * Normal or precise positioning, 0 or 1, for AUT_MakePositioning and AUT_ChangeFace.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum AUT_POSMODE
    {
        AUT_NORMAL = 0,
        AUT_PRECISE = 1
    }
}
