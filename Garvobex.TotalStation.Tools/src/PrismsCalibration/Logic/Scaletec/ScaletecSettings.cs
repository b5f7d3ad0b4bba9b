/*
 * Configuration for the Scaletec calibration: the prism settings for each measuring step and the
 * allowed vertical angle of the laser line.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec
{
    public class ScaletecSettings
    {
        /// <summary>
        /// Upper bound on the absolute vertical angle between the rear and front laser points. In
        /// NiceHostedLaser mode the handler uses a fixed 0.5 instead.
        /// </summary>
        public double ValidErrorMarginOnLaserAngleInDegrees { get; set; }

        public PrismSettings PrismSettingsRearDirection { get; set; }

        public PrismSettings PrismSettingsFrontDirection { get; set; }

        public PrismSettings PrismSettingsRigCenterPrism { get; set; }

        public PrismSettings PrismSettingsLeftRightPrism { get; set; }
    }
}
