/*
 * Two-value boolean type, in which False and True alias FALSE and TRUE.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public enum BOOLE
    {
        FALSE = 0,
        TRUE = 1,
        False = FALSE,
        True = TRUE
    }
}
