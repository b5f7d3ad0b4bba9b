using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    /// <summary>
    /// The purpose of this class is to be shown on a form in a ListBox.
    /// </summary>
    public class RigDistancesListBoxItem
    {
        /// <summary>
        /// The setter is private, so the item keeps the RigDistances it was built with.
        /// </summary>
        public RigDistancesListBoxItem(RigDistances rigDistances)
        {
            RigDistances = rigDistances;
        }

        public RigDistances RigDistances { get; private set; }
    }
}
