/*
 * Keeps an application's license values on a USB Rockey key through IRockeyOperations. Each
 * application number owns a 15-byte stride. Two data ushorts sit at 10 + n*15 and the sublicense
 * amount at 14 + n*15, all stored big-endian through UshortToByteConverter. ReadLicenseData needs
 * IsInitialized, reads both areas and passes the three values to SetData. WriteData writes the
 * data values back and, in Include mode, also writes module settings and the sublicense amount.
 * The hardware id is held by the operations object.
 */
using Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense
{
  public abstract class RockeyApplicationLicenseBase : ApplicationLicense
  {
    protected const int Data1Start = 10;
    protected const int SublicenseOffset = 14;
    protected const int ReservedBytes = 15;

    protected readonly byte[] EmptyDummyBuffer = new byte[0];
    private readonly UshortToByteConverter _byteConverter = new UshortToByteConverter();

    protected RockeyApplicationLicenseBase(ApplicationType applicationType, IRockeyOperations rockeyOperations)
      : base(applicationType)
    {
      LastKeyErrorCode = Ry4ErrCode.ERR_SUCCESS;
      RockeyOperations = rockeyOperations;
    }

    public IRockeyOperations RockeyOperations { get; }
    public Ry4ErrCode LastKeyErrorCode { get; protected set; }

    public override KeyType KeyType => KeyType.USB;

    public override uint KeyHardwareId
    {
      get => RockeyOperations.KeyHardwareId;
      set => RockeyOperations.KeyHardwareId = value;
    }

    public override int PollingTimeoutInMilliseconds
    {
      get
      {
        // Network licenses get 30*60*1000 = 1,800,000 ms; all others use the base timeout.
        if (IsNetworkLicense)
          return 30 * 60 * 1000;
        return base.PollingTimeoutInMilliseconds;
      }
    }

    public override bool Initialize()
    {
      RockeyOperations.Initialize();
      // Returns true without touching a key, and it does not set IsInitialized.
      return true;
    }

    public override void Reset()
    {
      RockeyOperations.Reset();
    }

    public override void Close()
    {
      // Does nothing unless initialized. The flag is cleared before CloseLicense, so the license
      // counts as uninitialized even if the close throws.
      if (!IsInitialized)
        return;
      IsInitialized = false;
      RockeyOperations.CloseLicense();
    }

    public bool HasAnotherKey(bool saveHardwareId = false)
    {
      // When saveHardwareId is false the stored id stays the same, so repeated calls search from
      // the same id.
      var errorCode = RockeyOperations.FindNextKey(saveHardwareId);
      return errorCode.Success;
    }

    public override void ReadLicenseData()
    {
      if (!IsInitialized)
        throw new LicenseException("Rockey license not initialized.");
      var dataBuffer = ReadFromRockey();
      SetFromRockey(dataBuffer);
    }

    private byte[] ReadFromRockey()
    {
      // Example: ApplicationNumber 2 gives 10 + 2*15 = 40.
      var startAddress = (ushort)(Data1Start + (ApplicationNumber * ReservedBytes));
      const int sizeInBytes = 4; // This is the amount of bytes needed to store 2 values as ushorts.
      return RockeyOperations.ReadKeyData(startAddress, sizeInBytes);
    }

    private void SetFromRockey(byte[] data)
    {
      // The four bytes yield two ushorts, passed as the first and second data values, followed by
      // the sublicense amount read separately.
      var dataInUshorts = _byteConverter.GetDataInUshorts(data);
      var subLicenseAmount = ReadSublicenseAmount();
      SetData(dataInUshorts[0], dataInUshorts[1], subLicenseAmount);
    }

    public override ushort ReadSublicenseAmount()
    {
      // Example: ApplicationNumber 2 gives 14 + 30 = 44.
      var startAddress = (ushort)(SublicenseOffset + (ApplicationNumber * ReservedBytes));
      return GetCombinedDataFromCellAndFollowingCell(startAddress);
    }

    private ushort GetCombinedDataFromCellAndFollowingCell(ushort cellNumber)
    {
      const int sizeInBytes = 2;
      var dataAsBytes = RockeyOperations.ReadKeyData(cellNumber, sizeInBytes);
      // The two bytes form one big-endian ushort; for example, bytes 0x01,0x2C give 300.
      return _byteConverter.GetDataInUshorts(dataAsBytes)[0];
    }

    public void SetFirstModuleActiveAndNotDecreasable()
    {
      const bool canNotBeReduced = false;
      // Module 0 gets unit value 1 with decrease disallowed.
      SetModuleAmount(0, 1, canNotBeReduced);
    }

    protected void SetModuleAmount(int moduleNumber, int sublicenseAmount, bool canBeDecreased)
    {
      // The binding takes the decrease permission as 1 or 0.
      var canBeDecreasedAsInt = canBeDecreased ? (ushort)1 : (ushort)0;
      RockeyOperations.SetModuleAmount((ushort)moduleNumber, (ushort)sublicenseAmount, canBeDecreasedAsInt);
    }

    public override void WriteData(SublicenseWriteMode sublicenseWriteMode)
    {
      // Include sets module 0, the application's module and the sublicense amount before the data
      // is written; Exclude writes only the two data values.
      if (sublicenseWriteMode == SublicenseWriteMode.Include)
      {
        SetFirstModuleActiveAndNotDecreasable();
        WriteSublicenseAmount();
      }
      var startAddress = (ushort)(Data1Start + (ApplicationNumber * ReservedBytes));
      // MostSignificantBits fills the first two bytes and LeastSignificantBits the next two, at
      // the same address ReadFromRockey reads.
      var writeData = _byteConverter.GetDataInBytes(MostSignificantBits, LeastSignificantBits);
      const ushort sizeInBytes = 4;
      RockeyOperations.WriteData(startAddress, sizeInBytes, writeData);
    }

    private void WriteSublicenseAmount()
    {
      var startAddress = (ushort)(SublicenseOffset + (ApplicationNumber * ReservedBytes));
      WriteDataToCellAndFollowingCell(startAddress, SublicenseAmount);
      // This value is passed as SetModuleAmount's canBeDecreased argument.
      var canNotBeReduced = IsUsingSublicenses;
      SetModuleAmount(ApplicationNumber, SublicenseAmount, canNotBeReduced);
    }

    private void WriteDataToCellAndFollowingCell(ushort startCellNo, ushort data)
    {
      // Two big-endian bytes; for example, 300 becomes 0x01,0x2C.
      var dataAsBytes = _byteConverter.GetDataInBytes(data);
      const ushort sizeInBytes = 2;
      RockeyOperations.WriteData(startCellNo, sizeInBytes, dataAsBytes);
    }
  }
}
