/*
 * Holds Boltec calibration progress: the current BoltecState, which starts at CheckBubble, and the
 * measured points, of which the exporter reads LeftPrism and RightPrism.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecMeasureData : IMeasureData
    {
        public BoltecState State { get; set; }

        public AcPoint RearDirection;
        public AcPoint FrontDirection;
        public AcPoint RigCenter;
        public AcPoint LeftPrism;
        public AcPoint RightPrism;

        public BoltecMeasureData()
        {
            State = BoltecState.CheckBubble;
        }

        /// <summary>
        /// Exposes State as its underlying integer, the same form in which StateInfo entries store
        /// their state.
        /// </summary>
        public int StateNumber
        {
            get { return (int)State; }
        }
    }
}
