/*
 * Same three members as the deflection RhsUsage, but a separate type of the precision model.
 */
namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public enum RhsUsage
    {
        None,
        Empty,
        Full
    }
}
