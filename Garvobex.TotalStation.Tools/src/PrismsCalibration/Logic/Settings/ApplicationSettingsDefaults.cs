/*
 * Fills an existing ApplicationSettings object with default values for each rig section: angle and
 * distance tolerances, offsets, and a PrismSettings value for every prism slot. SetDefaults stores
 * the target in a field and then calls one private helper per section. Each helper writes into
 * that section through the field, so the helpers depend on SetDefaults having assigned it first.
 * The two public static Simba getters give other code the same left and right defaults that
 * SetSimbaDefaults applies.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings
{
    public class ApplicationSettingsDefaults
    {
        #region Fields

        /// <summary>
        /// Holds the object being filled while the helpers run; it is null until SetDefaults is
        /// called, is replaced on each later call, and keeps the last target referenced afterwards.
        /// </summary>
        private ApplicationSettings _settings;

        #endregion Fields

        #region Public Methods

        /// <summary>
        /// Writes into the passed object in place and returns nothing; a null argument, or a null
        /// section on it such as Boltec, makes the first helper that dereferences it throw, because
        /// the helpers assign properties without creating the sections.
        /// </summary>
        public void SetDefaults(ApplicationSettings settings)
        {
            _settings = settings;

            // Each helper writes a different section, so changing the call order does not change
            // the resulting values.
            SetBoltecDefaults();
            SetScaletecDefaults();
            SetSimbaDefaults();
            SetBoomerDefaults();
            SetBoomer3PrismsDefaults();
            SetBoomerFaroPrismsDefaults();
            SetDirectionDefaults();
            SetRigLaserDefaults();
        }

        #endregion Public Methods

        #region Private Methods

        private void SetBoltecDefaults()
        {
            // Both Boltec distances are in millimetres, and the below offset (206.8) is larger
            // than the above offset (139).
            _settings.Boltec.DistanceAboveOffsetInMillimeter = 139;
            _settings.Boltec.DistanceBelowOffsetInMillimeter = 206.8;
            _settings.Boltec.PrismSettingsRearDirection = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boltec.PrismSettingsFrontDirection = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boltec.PrismSettingsRigCenterPrism = new PrismSettings(BAP_PRISMTYPE.MiniPrism);
            _settings.Boltec.PrismSettingsLeftRightPrism = new PrismSettings(BAP_PRISMTYPE.MultiprismHighAccuracy);
        }

        private void SetScaletecDefaults()
        {
            // The Scaletec angle margin is 0.5 degrees, ten times the 0.05 used by the three
            // Boomer sections.
            _settings.Scaletec.ValidErrorMarginOnLaserAngleInDegrees = 0.5;
            _settings.Scaletec.PrismSettingsRearDirection = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Scaletec.PrismSettingsFrontDirection = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Scaletec.PrismSettingsRigCenterPrism = new PrismSettings(BAP_PRISMTYPE.MiniPrism);
            _settings.Scaletec.PrismSettingsLeftRightPrism = new PrismSettings(BAP_PRISMTYPE.MultiprismHighAccuracy);
        }

        /// <summary>
        /// Static, so callers can get these defaults without an instance or a settings object;
        /// SetSimbaDefaults uses them so the left and right defaults come from one place.
        /// </summary>
        public static PrismSettings GetSimbaDefaultLeftDirection() => new PrismSettings(BAP_PRISMTYPE.UserPrism);
        public static PrismSettings GetSimbaDefaultRightDirection() => new PrismSettings(BAP_PRISMTYPE.UserPrism);

        private void SetSimbaDefaults()
        {
            // The X, Y and Z offsets all start at zero, and the offset is placed on the left side,
            // since DefaultOffsetIsRightSideOfRig is false.
            _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterX = 0;
            _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterY = 0;
            _settings.BoltecCabletecSimba.DefaultOffsetValueInMillimeterZ = 0;
            _settings.BoltecCabletecSimba.DefaultOffsetIsRightSideOfRig = false;
            _settings.BoltecCabletecSimba.PrismSettingsRearDirection = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.BoltecCabletecSimba.PrismSettingsFrontDirection = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.BoltecCabletecSimba.PrismSettingsLeftDirection = GetSimbaDefaultLeftDirection();
            _settings.BoltecCabletecSimba.PrismSettingsRightDirection = GetSimbaDefaultRightDirection();
            _settings.BoltecCabletecSimba.PrismSettingsRigCenterPrism = new PrismSettings(BAP_PRISMTYPE.MiniPrism);
            _settings.BoltecCabletecSimba.PrismSettingsLeftRightPrism = new PrismSettings(BAP_PRISMTYPE.MultiprismHighAccuracy);
            // This threshold is 3.5, and its name carries no unit, unlike the millimetre and
            // degree fields elsewhere.
            _settings.BoltecCabletecSimba.AcceptableCenterPrismMeasurementDifference = 3.5;
        }

        private void SetBoomerDefaults()
        {
            _settings.Boomer.ValidErrorMarginOnLaserAngleInDegrees = 0.05;
            _settings.Boomer.PrismSettingsRearLaser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boomer.PrismSettingsFrontLaser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boomer.PrismSettingsConsole = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boomer.PrismSettingsAttachedPrism = new PrismSettings(BAP_PRISMTYPE.MultiprismHighAccuracy);
        }

        private void SetBoomer3PrismsDefaults()
        {
            _settings.Boomer3Prisms.ValidErrorMarginOnLaserAngleInDegrees = 0.05;
            // Boomer3Prisms adds a 15 mm rear rig prism margin to the same 0.05 degree angle
            // margin used by Boomer.
            _settings.Boomer3Prisms.ValidErrorMarginOnRearRigPrismInMillimeter = 15.0;
            _settings.Boomer3Prisms.PrismSettingsRearLaser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boomer3Prisms.PrismSettingsFrontLaser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boomer3Prisms.PrismSettingsConsole = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Boomer3Prisms.PrismSettingsAttachedPrism = new PrismSettings(BAP_PRISMTYPE.MultiprismHighAccuracy);
        }

        private void SetBoomerFaroPrismsDefaults()
        {
            _settings.BoomerFaro3Prisms.ValidErrorMarginOnLaserAngleInDegrees = 0.05;
            _settings.BoomerFaro3Prisms.ValidErrorMarginOnRearRigPrismInMillimeter = 15.0;
            _settings.BoomerFaro3Prisms.PrismSettingsRearLaser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.BoomerFaro3Prisms.PrismSettingsFrontLaser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.BoomerFaro3Prisms.PrismSettingsConsole = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            // This is the only slot built from a number instead of a prism type: 35.0 / 2 gives
            // 17.5, and 17.5 / 1000.0 gives 0.0175.
            _settings.BoomerFaro3Prisms.PrismSettingsAttachedPrism = new PrismSettings((35.0 / 2) / 1000.0);
        }

        private void SetDirectionDefaults()
        {
            // All four direction slots get the same UserPrism default.
            _settings.Direction.PrismSettingsDirection1 = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Direction.PrismSettingsDirection2 = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Direction.PrismSettingsDirection3 = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.Direction.PrismSettingsDirection4 = new PrismSettings(BAP_PRISMTYPE.UserPrism);
        }

        private void SetRigLaserDefaults()
        {
            // Both consoles and the laser default to UserPrism.
            _settings.RigLaser.LeftConsole = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.RigLaser.RightConsole = new PrismSettings(BAP_PRISMTYPE.UserPrism);
            _settings.RigLaser.Laser = new PrismSettings(BAP_PRISMTYPE.UserPrism);
        }

        #endregion Private Methods
    }
}
