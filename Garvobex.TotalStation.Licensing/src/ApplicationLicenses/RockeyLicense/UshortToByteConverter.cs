/*
 * Converts between ushorts and byte pairs by reversing BitConverter's machine-order bytes, which
 * gives big-endian order on little-endian hosts.
 */
using System;
using System.Linq;


namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense
{
  public class UshortToByteConverter
  {
    public byte[] GetDataInBytes(ushort data)
    {
      var dataInBytes = BitConverter.GetBytes(data).Reverse();
      return dataInBytes.ToArray();
    }

    public byte[] GetDataInBytes(ushort data1, ushort data2)
    {
      // The bytes of data1 come before those of data2; for example, (1, 2) gives 00 01 00 02.
      var dataInBytes1 = BitConverter.GetBytes(data1).Reverse();
      var dataInBytes2 = BitConverter.GetBytes(data2).Reverse();
      return dataInBytes1.Concat(dataInBytes2).ToArray();
    }

    public ushort[] GetDataInUshorts(byte[] data)
    {
      // A trailing odd byte is ignored, so 5 bytes give 2 ushorts; a null array throws.
      var arrayLength = data.Length / 2;
      var result = new ushort[arrayLength];
      for (var i = 0; i < arrayLength; i++)
      {
        var oneUshortWorthOfBytes = data.Skip(i * 2).Take(2);
        var oneUshortWorthOfBytesReversed = oneUshortWorthOfBytes.Reverse().ToArray();
        result[i] = BitConverter.ToUInt16(oneUshortWorthOfBytesReversed, 0);
      }
      return result;
    }

  }
}
