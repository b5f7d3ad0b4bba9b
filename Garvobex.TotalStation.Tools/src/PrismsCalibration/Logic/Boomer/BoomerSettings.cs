/*
 * Per-run Boomer settings: the allowed laser-line vertical angle and the prism type for each of
 * the four target kinds.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerSettings
  {
    /// <summary>
    /// The state handler compares the absolute laser-line angle against this value, except in
    /// Secondary2DTemp mode, which uses a fixed 0.5 instead.
    /// </summary>
    public double ValidErrorMarginOnLaserAngleInDegrees { get; set; }
    public PrismSettings PrismSettingsRearLaser { get; set; }
    public PrismSettings PrismSettingsFrontLaser { get; set; }
    public PrismSettings PrismSettingsConsole { get; set; }
    public PrismSettings PrismSettingsAttachedPrism { get; set; }
  }
}
