/*
 * Mutable arguments for one Rockey call, kept as public fields so they can be passed by ref. Data
 * starts as an empty array rather than null.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
    public class AcRockeyParameters
  {
    public AcRockeyParameters()
    {
      Data = new byte[0];
    }
    public Ry4Cmd Command;
    public ushort KeyHandle;
    public uint Lp1;
    public uint Lp2;
    public ushort P1;
    public ushort P2;
    public ushort P3;
    public ushort P4;
    public byte[] Data;
  }
}
