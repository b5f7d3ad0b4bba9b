/*
 * Keeps the total station given to its constructor in a private field and has no other members.
 */
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class DeflectionMeasurer
    {
        private ITotalStation _totalStation;

        public DeflectionMeasurer(ITotalStation totalStation)
        {
            this._totalStation = totalStation;
        }

    }
}
