/*
 * Rig settings for Boltec Cabletec Simba calibration: default centre prism offsets, prism settings
 * per measured target, option defaults for new models, and the path of the last used model file.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public class BoltecCabletecSimbaSettings
    {
        /// <summary>
        /// The three offsets are in millimetres and are divided by 1000 when a new model is
        /// created.
        /// </summary>
        public double DefaultOffsetValueInMillimeterX { get; set; }
        public double DefaultOffsetValueInMillimeterY { get; set; }
        public double DefaultOffsetValueInMillimeterZ { get; set; }
        /// <summary>
        /// When set, the Y offset of a new model is negated, unless three prisms are used.
        /// </summary>
        public bool DefaultOffsetIsRightSideOfRig { get; set; }

        public PrismSettings PrismSettingsRearDirection { get; set; }
        public PrismSettings PrismSettingsFrontDirection { get; set; }
        public PrismSettings PrismSettingsLeftDirection { get; set; }
        public PrismSettings PrismSettingsRightDirection { get; set; }
        public PrismSettings PrismSettingsRigCenterPrism { get; set; }
        public PrismSettings PrismSettingsLeftRightPrism { get; set; }
        public bool UtilizeThreePrisms { get; set; }

        public string MostRecentlyUsedMeasurementModelStoragePath { get; set; }

        public double AcceptableCenterPrismMeasurementDifference { get; set; }

        public bool MeasureInPerpendicularDirection { get; set; }
    }
}
