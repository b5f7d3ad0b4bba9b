/*
 * Rockey command codes as ushort, numbered consecutively from RY_FIND = 1, so RY_READ is 5 and
 * RY_SET_MODULE is 11.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense
{
  public enum Ry4Cmd : ushort
  {
    RY_FIND = 1,
    RY_FIND_NEXT,
    RY_OPEN,
    RY_CLOSE,
    RY_READ,
    RY_WRITE,
    RY_RANDOM,
    RY_SEED,
    RY_WRITE_USERID,
    RY_READ_USERID,
    RY_SET_MODULE,
    RY_CHECK_MOUDLE,
    RY_WRITE_ARITHMETIC,
    RY_CALCULATE1,
    RY_CALCULATE2,
    RY_CALCULATE3,
    RY_DECREASE
  }
}
