/*
 * Configuration for three-prism Boomer calibration: the tolerances checked by
 * Boomer3PrismsStateHandler and the prism settings it passes to MeasurePoint for the rear laser,
 * front laser, console and attached rig prisms.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    using Garvobex.TotalStation.Lib.Common;

    public class Boomer3PrismsSettings
    {
        public double ValidErrorMarginOnRearRigPrismInMillimeter { get; set; }

        public double ValidErrorMarginOnLaserAngleInDegrees { get; set; }

        public PrismSettings PrismSettingsRearLaser { get; set; }

        public PrismSettings PrismSettingsFrontLaser { get; set; }

        public PrismSettings PrismSettingsConsole { get; set; }

        public PrismSettings PrismSettingsAttachedPrism { get; set; }
    }
}
