/*
 * Prism kinds numbered 0 to 3, with -1 marking an invalid type.
 */
namespace Garvobex.TotalStation.Lib.Common
{
    public enum RCS_PRISMTYPE
    {
        Invalid = -1,
        UserDefined = 0,
        StandardRound = 1,
        GRZ7_GRZ121_360 = 2,
        MPR122_360 = 3
    }
}
