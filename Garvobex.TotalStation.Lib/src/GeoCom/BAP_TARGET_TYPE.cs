/*
 * Target type for BAP_SetTargetType, either 0 or 1.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum BAP_TARGET_TYPE
    {
        BAP_REFL_USE = 0,
        BAP_REFL_LESS = 1
    }
}
