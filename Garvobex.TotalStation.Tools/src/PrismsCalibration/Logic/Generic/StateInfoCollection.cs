/*
 * Looks up step descriptions by state; GetByState returns the earliest added match, or null when
 * there is none.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public class StateInfoCollection : List<StateInfo>
    {
        public StateInfo GetByState(int measureState)
        {
            return this.FirstOrDefault(info => info.State == measureState);
        }
    }
}
