/*
 * The two outcomes: a full license or a demo license.
 */
namespace Garvobex.TotalStation.Licensing
{
    public enum LicenseResult
  {
    FullLicense,
    DemoLicense
  }
}
