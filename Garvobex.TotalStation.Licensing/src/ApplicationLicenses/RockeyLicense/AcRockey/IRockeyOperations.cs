/*
 * Key-level operations: find keys by hardware id, open, read, write, set module amounts and close.
 * HasFoundKey reports whether a hardware id is held.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
    public interface IRockeyOperations
  {
    uint KeyHardwareId { get; set; }
    bool HasFoundKey { get; }
    void Initialize();
    void Reset();
    RockeyErrorCode FindNextKey(bool saveHardwareId);
    RockeyErrorCode OpenKey(uint openModeAndModuleNumber = 0);
    byte[] ReadKeyData(ushort dataOffset, ushort readLength);
    void CloseLicense();
    void SetModuleAmount(ushort moduleNumber, ushort moduleUnitValue, ushort allowDecrease);
    void WriteData(ushort dataOffset, ushort writeLength, byte[] data);
  }
}
