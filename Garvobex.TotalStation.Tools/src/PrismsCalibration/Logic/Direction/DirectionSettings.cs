/*
 * Groups one PrismSettings per direction target. DirectionStateHandler passes each to MeasurePoint
 * when that target is measured.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public class DirectionSettings
    {
        public PrismSettings PrismSettingsDirection1 { get; set; }
        public PrismSettings PrismSettingsDirection2 { get; set; }
        public PrismSettings PrismSettingsDirection3 { get; set; }
        public PrismSettings PrismSettingsDirection4 { get; set; }       
    }
}
