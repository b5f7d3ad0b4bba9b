/*
 * Adapts the local Rockey client library to IAcRockey and forwards every command, set-module
 * included. Initialize creates the library object that each call uses, so it must run first.
 */
using Rockey4NDClass;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
    public class AcRockey4nd : IAcRockey
  {
    private Rockey4ND _rockey;

    public void Initialize()
    {
      _rockey = new Rockey4ND();
    }

    public AcRockeyResult PerformRockeyOperation(AcRockeyParameters parameters)
    {
      var result = new AcRockeyResult();
      var errorCodeAsInt = _rockey.Rockey((ushort)parameters.Command, ref parameters.KeyHandle,
                                          ref parameters.Lp1, ref parameters.Lp2, ref parameters.P1,
                                          ref parameters.P2, ref parameters.P3, ref parameters.P4,
                                          parameters.Data);
      // The integer is cast directly, so a code with no enum name is kept as an unnamed value.
      var errorCode = (Ry4ErrCode)errorCodeAsInt;
      result.ReturnCode = new RockeyErrorCode(errorCode);
      result.ReturnParameters = parameters;
      return result;
    }
  }
}
