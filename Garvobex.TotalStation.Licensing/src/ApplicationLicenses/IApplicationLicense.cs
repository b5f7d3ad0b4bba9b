/*
 * Declares the application license contract: setup and teardown, trial-run and per-option status
 * checks, and reading and writing of license data. Option checks take an option number, and
 * SetData receives two data values plus a sublicense amount. The file also defines the kinds of
 * key and license a license reports.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses
{
  public interface IApplicationLicense
  {
    bool IsInitialized { get; }
    bool IsValid { get; }
    ushort TrialRunsLeft { get; }
    KeyType KeyType { get; }
    uint KeyHardwareId { get; }
    LicenseType LicenseType { get; }
    int PollingTimeoutInMilliseconds { get; }

    bool Initialize();
    void Reset();
    void Close();
    void CloneTo(ApplicationLicense applicationLicense);
    void DecrementTrialRunsLeft();
    void WriteData(SublicenseWriteMode exclude);
    bool HasValidTrialLicense(int optionNumber);
    LicenseCheckStatus GetLicenseStatus(int optionNumber);
    bool HasUnrestrictedLicense(int optionNumber);
    void ReadLicenseData();
    void SetData(ushort data1, ushort data2, ushort subLicenseAmount);
  }

  public enum KeyType
  {
    LPT,
    USB,
    Unknown,
    Data
  }

  /// <summary>
  /// The main values are distinct bits from 0x1 to 0x80. The remaining names are aliases of those
  /// values, so Network, NetworkTest, LicenseServer and LicenseServerProject all equal
  /// RockeyNetwork, and Dongle equals Debug.
  /// </summary>
  public enum LicenseType
  {
    Undefined = 1,
    SentinelLocal = 2,
    SentinelNetwork = 4,
    RockeyLocal = 8,
    RockeyNetwork = 0x10,
    Offline = 0x20,
    Demo = 0x40,
    Debug = 0x80,
    Sentinel_Local = SentinelLocal,
    Sentinel_Network = SentinelNetwork,
    Rockey_Local = RockeyLocal,
    Rockey_Network = RockeyNetwork,
    Network = RockeyNetwork,
    NetworkTest = RockeyNetwork,
    LicenseServer = RockeyNetwork,
    LicenseServerProject = RockeyNetwork,
    Dongle = Debug
  }
}
