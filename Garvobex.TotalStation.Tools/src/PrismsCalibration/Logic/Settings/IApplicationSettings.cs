/*
 * Gives read-only access to one settings object per calibration setup, each typed from its own
 * namespace under Settings.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings
{
    public interface IApplicationSettings
    {
        /// <summary>
        /// Each property has only a getter, so callers can read a settings group but cannot swap it
        /// through this interface.
        /// </summary>
        Boltec.BoltecSettings Boltec { get; }
        Scaletec.ScaletecSettings Scaletec { get; }
        BoltecCabletecSimba.BoltecCabletecSimbaSettings BoltecCabletecSimba { get; }
        Boomer.BoomerSettings Boomer { get; }
        Boomer3Prisms.Boomer3PrismsSettings Boomer3Prisms { get; }
        BoomerFaro3Prisms.BoomerFaro3PrismsSettings BoomerFaro3Prisms { get; }
        RigLaser.RigLaserSettings RigLaser { get; }
        Direction.DirectionSettings Direction { get; }
    }
}
