/*
 * Holds the state of a Boltec Cabletec Simba calibration and every point measured along the way,
 * along with the centre prism discrepancy figures. It can be shared across the handler, the list
 * view and the exporter.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    /// <summary>
    ///     This class stores the collected data for a correction measurement.
    /// </summary>
    public class BoltecCabletecSimbaMeasureData : IMeasureData
    {
        public BoltecCabletecSimbaMeasureData()
        {
            // A new record always starts at the rig level check, so the first measure step is that
            // check.
            State = BoltecCabletecSimbaState.CheckRigLevel;
        }

        public BoltecCabletecSimbaState State { get; set; }

        public bool DirectionMeasurementIsPerpendicular { get; set; }

        public AcPoint RearDirection { get; set; }

        public AcPoint FrontDirection { get; set; }

        public AcPoint LeftDirection { get; set; }

        public AcPoint RightDirection { get; set; }

        public AcPoint RigCenter { get; set; }
        
        public AcPoint LeftPrism { get; set; }

        public AcPoint RightPrism { get; set; }

        /// <summary>
        /// When false, the exporter leaves out the centre prism lines and the list view shows
        /// placeholder difference text.
        /// </summary>
        public bool HasCenterPrismMeasurements { get; set; }

        public AcPoint CenterPrism { get; set; }

        public double MeasureDiscrepancyMillimeter { get; set; }

        public AcPoint MeasureDiscrepancyCartesian { get; set; }

        /// <summary>
        /// Exposes the enum as an int through IMeasureData, for code that does not know
        /// BoltecCabletecSimbaState.
        /// </summary>
        public int StateNumber => (int) State;
    }
}
