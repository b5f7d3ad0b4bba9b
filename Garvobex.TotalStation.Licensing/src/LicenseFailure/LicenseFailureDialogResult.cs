/*
 * Choices after a license failure: retry, fall back to demo, or cancel.
 */
namespace Garvobex.TotalStation.Licensing.LicenseFailure
{
  public enum LicenseFailureDialogResult
  {
    Retry,
    Demo,
    Cancel
  }
}
