/*
 * Adds a single Activate operation to the application license contract.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
  public interface IActivateableApplicationLicense : IApplicationLicense
  {
    void Activate();
  }
}
