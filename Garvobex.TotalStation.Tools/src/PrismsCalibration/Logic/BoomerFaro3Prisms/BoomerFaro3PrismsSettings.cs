/*
 * Holds the calibration tolerances, a millimetre limit for repeating the rear right prism and a
 * degree limit for laser tape tilt, plus the prism settings used for each kind of measured target.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    using Garvobex.TotalStation.Lib.Common;

    public class BoomerFaro3PrismsSettings
    {
        public double ValidErrorMarginOnRearRigPrismInMillimeter { get; set; }
        public double ValidErrorMarginOnLaserAngleInDegrees { get; set; }
        public PrismSettings PrismSettingsRearLaser { get; set; }
        public PrismSettings PrismSettingsFrontLaser { get; set; }
        public PrismSettings PrismSettingsConsole { get; set; }
        public PrismSettings PrismSettingsAttachedPrism { get; set; }
    }
}
