/*
 * Three-way option of the deflection model: None, Empty or Full.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    public enum RhsUsage
    {
        None,
        Empty,
        Full
    }
}
