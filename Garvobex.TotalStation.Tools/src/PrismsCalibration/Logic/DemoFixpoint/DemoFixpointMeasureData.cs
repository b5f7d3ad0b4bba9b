/*
 * Holds the progress of a demo fixpoint measurement: one point per prism, the current step, and
 * the prism being measured. The parameterless constructor creates two prisms. Both constructors
 * start in PlaceInTunnelLineMiddlePoint.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointMeasureData : IMeasureData
    {
        public List<AcPoint> Prisms { get; set; }
        public DemoFixpointState State { get; set; }
        public int CurrentPrismNumber { get; set; }

        /// <summary>
        /// Derived from the list, so replacing or resizing Prisms changes the count.
        /// </summary>
        public int NumberOfPrisms => Prisms.Count;

        public DemoFixpointMeasureData() : this(2) { }

        public DemoFixpointMeasureData(int numberOfPrisms)
        {
            Prisms = new List<AcPoint>();
            for (int i = 0; i < numberOfPrisms; i++)
            {
                Prisms.Add(new AcPoint());
            }
            State = DemoFixpointState.PlaceInTunnelLineMiddlePoint;
        }

        /// <summary>
        /// During MeasurePrism this returns CurrentPrismNumber. In every other state it returns the
        /// enum's integer value, so the two kinds of number share one range.
        /// </summary>
        public int StateNumber
        {
            get
            {
                if (State == DemoFixpointState.MeasurePrism)
                {
                    return CurrentPrismNumber;
                }
                else
                {
                    return (int)State;
                }
            }
        }
    }
}
