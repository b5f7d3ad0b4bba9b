/*
 * Maps position names to prism settings; one lookup throws an ApplicationException naming a
 * missing position, and the other returns null.
 */
using System.Collections.Generic;

namespace Garvobex.TotalStation.Lib.Common
{
    public class PrismSettingsCollection : Dictionary<string, PrismSettings>
    {
        public PrismSettings GetByPosition(string position)
        {
            if (!ContainsKey(position))
                throw new System.ApplicationException("The position '" + position + "' is missing in configuration.");
            
            return this[position];
        }

        public PrismSettings TryGetByPosition(string position)
        {
            // Checks first, so a missing position returns null instead of reaching the throwing
            // lookup.
            if (!ContainsKey(position))
                return null;
            
            return GetByPosition(position);
        }
    }
}
