/*
 * Prism settings for the three rig targets that are measured in turn: two consoles and the laser.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser
{
    public class RigLaserSettings
    {
        public PrismSettings LeftConsole { get; set; }
        public PrismSettings RightConsole { get; set; }
        public PrismSettings Laser { get; set; }
    }
}
