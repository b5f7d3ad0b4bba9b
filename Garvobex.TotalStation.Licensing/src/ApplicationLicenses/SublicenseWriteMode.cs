/*
 * Chooses whether WriteData also writes the sublicense amount and module settings.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
  public enum SublicenseWriteMode
  {
    Include,
    Exclude
  }
}
