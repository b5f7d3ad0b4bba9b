/*
 * Builds command parameters and sends them through an IAcRockey binding, keeping the key handle,
 * an opened flag and the current hardware id. FindNextKey and OpenKey return the code to the
 * caller. Close, read, write and set-module first require OpenKey to have run, then throw a
 * LicenseException on any non-success code. Each command copies the stored handle, so the handle
 * from OpenKey reaches every later call. Reset clears the handle and the hardware id but leaves
 * the opened flag unchanged.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
    public class RockeyOperations : IRockeyOperations
  {
    private readonly IAcRockey _acRockey;
    private ushort _keyHandle;
    private bool _isKeyOpened;

    public RockeyOperations(IAcRockey acRockey)
    {
      _acRockey = acRockey;
    }

    public uint KeyHardwareId { get; set; }

    public bool HasFoundKey => KeyHardwareId != 0;

    public void Initialize()
    {
      _acRockey.Initialize();
    }

    public void Reset()
    {
      _keyHandle = 0;
      KeyHardwareId = 0;
    }

    public RockeyErrorCode FindNextKey(bool saveHardwareId)
    {
      // A zero id means no key is known yet, so the search uses RY_FIND; otherwise RY_FIND_NEXT
      // continues from the id in Lp1. Example: the first call with id 0 sends RY_FIND, and if the
      // id is saved, the next call sends RY_FIND_NEXT.
      var command = (KeyHardwareId == 0) ? Ry4Cmd.RY_FIND : Ry4Cmd.RY_FIND_NEXT;
      var parameters = CreateNewOperationsParameters(command);
      SetPasswords(parameters);
      parameters.Lp1 = KeyHardwareId;
      var result = PerformRockeyOperation(parameters);
      // The id is copied from the result without looking at the return code.
      if (saveHardwareId)
        KeyHardwareId = result.ReturnParameters.Lp1;
      return result.ReturnCode;
    }

    public RockeyErrorCode OpenKey(uint openModeAndModuleNumber = 0)
    {
      var parameters = CreateNewOperationsParameters(Ry4Cmd.RY_OPEN);
      parameters.Lp1 = KeyHardwareId;
      parameters.Lp2 = openModeAndModuleNumber;
      SetPasswords(parameters);
      AcRockeyResult result = PerformRockeyOperation(parameters);
      // The handle and opened flag are set without checking the return code, so the caller must
      // judge usability from the returned code.
      _keyHandle = result.ReturnParameters.KeyHandle;
      _isKeyOpened = true;
      return result.ReturnCode;
    }

    public void CloseLicense()
    {
      CheckKeyOpenStatus();
      var result = PerformRockeyOperation(CreateNewOperationsParameters(Ry4Cmd.RY_CLOSE));
      if (!result.ReturnCode.Success)
        ThrowLicenseException(Ry4Cmd.RY_CLOSE, result.ReturnCode);
      // The flag is cleared only after a successful close; a failed close throws and leaves the
      // key marked open.
      _isKeyOpened = false;
    }

    public byte[] ReadKeyData(ushort dataOffset, ushort readLength)
    {
      CheckKeyOpenStatus();
      var parameters = CreateNewOperationsParameters(Ry4Cmd.RY_READ);
      parameters.P1 = dataOffset;
      parameters.P2 = readLength; // The amount of bytes to read
      // The buffer is sized to readLength for the binding, and the Data of the returned parameters
      // is what the caller receives.
      parameters.Data = new byte[readLength];
      var result = PerformRockeyOperation(parameters);
      if (!result.ReturnCode.Success)
        ThrowLicenseException(Ry4Cmd.RY_READ, result.ReturnCode);
      return result.ReturnParameters.Data;
    }

    public void SetModuleAmount(ushort moduleNumber, ushort moduleUnitValue, ushort allowDecrease)
    {
      CheckKeyOpenStatus();
      var parameters = CreateNewOperationsParameters(Ry4Cmd.RY_SET_MODULE);
      parameters.P1 = moduleNumber;
      parameters.P2 = moduleUnitValue;
      parameters.P3 = allowDecrease;
      var result = PerformRockeyOperation(parameters);
      if (!result.ReturnCode.Success)
        ThrowLicenseException(Ry4Cmd.RY_SET_MODULE, result.ReturnCode);
    }

    public void WriteData(ushort dataOffset, ushort writeLength, byte[] data)
    {
      CheckKeyOpenStatus();
      var parameters = CreateNewOperationsParameters(Ry4Cmd.RY_WRITE);
      parameters.P1 = dataOffset;
      parameters.P2 = writeLength;// The byte amount
      parameters.Data = data;
      var result = PerformRockeyOperation(parameters);
      if (!result.ReturnCode.Success)
        ThrowLicenseException(Ry4Cmd.RY_WRITE, result.ReturnCode);
    }

    /// <summary>
    /// Each command starts from fresh parameters carrying the current handle, which is 0 before
    /// OpenKey or after Reset.
    /// </summary>
    private AcRockeyParameters CreateNewOperationsParameters(Ry4Cmd command)
    {
      var parameters = new AcRockeyParameters();
      parameters.Command = command;
      parameters.KeyHandle = _keyHandle;
      return parameters;
    }

    private void SetPasswords(AcRockeyParameters parameters)
    {
      // Key passwords are placeholders.
      parameters.P1 = 0;
      parameters.P2 = 0;
      parameters.P3 = 0;
      parameters.P4 = 0;
    }

    private AcRockeyResult PerformRockeyOperation(AcRockeyParameters parameters)
    {
      return _acRockey.PerformRockeyOperation(parameters);
    }

    /// <summary>
    /// Only OpenKey sets the flag and only a successful CloseLicense clears it.
    /// </summary>
    private void CheckKeyOpenStatus()
    {
      if (!_isKeyOpened)
        throw new LicenseException("Rockey error - key not opened.", (uint)Ry4ErrCode.ERR_UNKNOWN);
    }

    private void ThrowLicenseException(Ry4Cmd command, RockeyErrorCode errorCode)
    {
      // The message and the exception carry the same numeric code.
      var rockeyErrorCode = (uint)errorCode.ErrorCode;
      throw new LicenseException("Rockey error in " + command + ", error code " + rockeyErrorCode + ".", rockeyErrorCode);
    }
  }
}
