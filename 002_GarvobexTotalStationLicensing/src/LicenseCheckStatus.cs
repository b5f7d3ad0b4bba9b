namespace Garvobex.TotalStation.Licensing
{
  /// <summary>
  /// Outcome of checking an application's licence.
  /// </summary>
  public enum LicenseCheckStatus
  {
    Ok,
    NoLicense,
    TrialLicenseExpired,
    TrialLicense,
    NoHardwareKey,
    OfflineLicenseExpired,
    OfflineLicenseInvalid,
    UnknownError,
    Undefined
  }
}
