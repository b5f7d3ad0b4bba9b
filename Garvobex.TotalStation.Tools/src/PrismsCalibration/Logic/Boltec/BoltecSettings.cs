/*
 * Configuration for a Boltec rig calibration: two vertical offsets in millimetres and the prism
 * settings used for each measurement step.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecSettings
    {
        /// <summary>
        /// Added to the user's offset before the rig centre height is lowered.
        /// </summary>
        public double DistanceAboveOffsetInMillimeter { get; set; }

        public double DistanceBelowOffsetInMillimeter { get; set; }

        public PrismSettings PrismSettingsRearDirection { get; set; }

        public PrismSettings PrismSettingsFrontDirection { get; set; }

        public PrismSettings PrismSettingsRigCenterPrism { get; set; }

        public PrismSettings PrismSettingsLeftRightPrism { get; set; }
    }
}
