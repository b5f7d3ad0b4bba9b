/*
 * Stores a drill plan as a list of numbered holes with positions, and lets callers look up a hole
 * by number, find the hole nearest a given point, or pull out only the positions.
 */
using System.Collections.Generic;
using Atlas.Common.AcMath;

namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class DrillPlan
    {
        public DrillPlanHoleCollection Holes = new DrillPlanHoleCollection();
    }

    public class DrillPlanHole
    {
        public int HoleNumber;
        public AcPoint Position;
    }

    public class DrillPlanHoleCollection : List<DrillPlanHole>
    {
        public List<AcPoint> ConvertToMathPoints()
        {
            var pointList = new List<AcPoint>(this.Count);
            foreach (var drillHole in this)
            {
                pointList.Add(drillHole.Position);
            }
            return pointList;
        }

        /// <summary>
        /// Linear scan that returns the first hole with the number, so with duplicate numbers later
        /// holes are never found; returns null when none matches.
        /// </summary>
        public DrillPlanHole GetHoleByHoleNumber(int holeNumber)
        {
            foreach (var hole in this)
            {
                if (hole.HoleNumber == holeNumber)
                {
                    return hole;
                }
            }
            return null;
        }

        public DrillPlanHole GetClosestHole(AcPoint position)
        {
            if (Count == 0)
            {
                return null;
            }
            // Starting at double.MaxValue lets the first hole with a smaller distance replace it.
            double match = double.MaxValue;
            DrillPlanHole closestHole = null;
            foreach (var hole in this)
            {
                double distance = AcCalculations3D.GetDistance(hole.Position, position);
                // Strict less-than keeps the earlier hole on a tie, so with two holes at equal
                // distance the first in list order is returned.
                if (distance < match)
                {
                    match = distance;
                    closestHole = hole;
                }
            }
            return closestHole;
        }
    }
}
