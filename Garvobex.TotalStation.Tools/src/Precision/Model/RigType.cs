/*
 * Describes a rig type by its name, whether RHS is enabled and a drill plan string.
 */
namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class RigType
    {
        public string Name;
        public bool RhsEnabled;
        public string DrillPlan;
    }
}
