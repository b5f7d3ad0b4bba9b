namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
    using Atlas.Common.AcMath;
    /// <summary>
    /// Laser, console and centre points are stored as measured. Prism points are stored relative to
    /// the rig centre of their own instrument position.
    /// </summary>
    public class BoomerFaro3PrismsMeasureData : IMeasureData
    {
        /// <summary>
        /// Gets or sets the current state. The state machine uses this property to decide what to measure next.
        /// </summary>
        public BoomerFaro3PrismsState State { get; set; }

        /// <summary>
        /// Gets or sets the measured rear laser1.
        /// </summary>
        public AcPoint RearLaser1 { get; set; }

        /// <summary>
        /// Gets or sets the measured front laser1.
        /// </summary>
        public AcPoint FrontLaser1 { get; set; }

        /// <summary>
        /// Gets or sets the measured console1.
        /// </summary>
        public AcPoint Console1 { get; set; }

        /// <summary>
        /// Gets or sets the center of the rig.
        /// </summary>
        public AcPoint RigCentrePoint1 { get; set; }

        /// <summary>
        /// Gets or sets the rear right prism1.
        /// </summary>
        public AcPoint RearRightPrism1 { get; set; }

        /// <summary>
        /// Gets or sets the right front prism.
        /// </summary>
        public AcPoint FrontRightPrism { get; set; }

        /// <summary>
        /// Gets or sets the measured rear laser2.
        /// </summary>
        public AcPoint RearLaser2 { get; set; }

        /// <summary>
        /// Gets or sets the measured front laser2.
        /// </summary>
        public AcPoint FrontLaser2 { get; set; }

        /// <summary>
        /// Gets or sets the measured console2.
        /// </summary>
        public AcPoint Console2 { get; set; }

        /// <summary>
        /// Gets or sets the center of the rig.
        /// </summary>
        public AcPoint RigCentrePoint2 { get; set; }

        /// <summary>
        /// Gets or sets the rear right prism2.
        /// </summary>
        public AcPoint RearRightPrism2 { get; set; }

        /// <summary>
        /// Gets or sets the left prism.
        /// </summary>
        public AcPoint LeftPrism { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BoomerFaro3PrismsMeasureData" /> class.
        /// </summary>
        public BoomerFaro3PrismsMeasureData()
        {
            // A new instance always starts at the first preparation step, so no measured point is
            // set yet.
            State = BoomerFaro3PrismsState.ReplaceFaroSpheresWithPrisms;
        }

        /// <summary>
        /// Gets the int representation of the current state to simplify serialization.
        /// </summary>
        public int StateNumber => (int)State;
    }
}
