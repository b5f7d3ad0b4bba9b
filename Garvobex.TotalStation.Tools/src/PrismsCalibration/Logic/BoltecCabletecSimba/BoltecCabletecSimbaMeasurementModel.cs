using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    /// <summary>
    ///     Keeps track of misc variables/options from the GUI for a Boltec Cabletec Simba rig.
    /// </summary>
    public class BoltecCabletecSimbaMeasurementModel : MeasurementModel
    {
        /// <summary>
        /// Picks which pair of direction entries the list shows: 4 and 5 when set, otherwise 2 and
        /// 3.
        /// </summary>
        public bool MeasureInPerpendicularDirection { get; set; }

        /// <summary>
        ///     Sets whether or not to utilize three prisms during calibration.
        /// </summary>
        public bool UtilizeThreePrisms { get; set; }

        /// <summary>
        ///     If checked, all three prisms are expected to be measured in one "run" through the rig.
        /// </summary>
        public bool MeasureAllThreePrismsInOneSequence { get; set; }

        /// <summary>
        /// With three prisms measured in two runs, this picks which side prism is listed with the
        /// centre prism.
        /// </summary>
        public bool BeginMeasurementsOnTheLeftSideOfTheRig { get; set; }

        /// <summary>
        ///     This is the values that any user has entered to coarsely adjust the measurements.
        ///     Measured in meters.
        /// </summary>
        public AcPoint CenterPrismOffset { get; set; }

        /// <summary>
        ///     Measured in meters.
        /// </summary>
        public AcPoint LeftRightPrism { get; set; }

        /// <summary>
        ///     Measured in meters.
        /// </summary>
        public AcPoint TopCenterPrism { get; set; }

        /// <summary>
        /// Neither loaded nor stored by the repository.
        /// </summary>
        public double AcceptableCenterPrismDifference { get; set; }        
    }
}
