/*
 * Check outcomes numbered from 0; OK and Sufficient alias Ok, and Missing aliases NoLicense.
 */
namespace Garvobex.TotalStation.Licensing
{
  public enum LicenseCheckStatus
  {
    Ok,
    OK = Ok,
    Sufficient = Ok,
    NoLicense,
    Missing = NoLicense,
    TrialLicenseExpired,
    TrialLicense,
    NoHardwareKey,
    OfflineLicenseExpired,
    OfflineLicenseInvalid,
    UnknownError,
    Undefined,
    DebugLicense
  }
}
