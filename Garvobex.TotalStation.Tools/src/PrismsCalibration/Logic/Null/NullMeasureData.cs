/*
 * Measure data whose state number is fixed at -1 and which holds nothing else.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null
{
    public class NullMeasureData : IMeasureData
    {
        public int StateNumber
        {
            get { return -1; }
        }
    }
}
