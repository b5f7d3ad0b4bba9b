/*
 * Reflector type for BAP_SetUserPrismDef, where 0 means undefined.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum BAP_REFLTYPE
    {
        BAP_REFL_UNDEF = 0,
        BAP_REFL_PRISM = 1,
        BAP_REFL_TAPE = 2
    }
}
