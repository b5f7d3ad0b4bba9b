/*
 * Adapts the network Rockey client library to IAcRockey. Initialize creates the library object, so
 * it must run before any operation or the call throws a null reference. Each operation hands the
 * parameter fields to the library by reference and wraps the returned integer in a
 * RockeyErrorCode.
 */
#region Using Directives

using NetRockey4NDClass;

#endregion

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
    public class AcNetRockey4nd : IAcRockey
  {
    private NetRockey4ND _netRockey;

    public void Initialize()
    {
      _netRockey = new NetRockey4ND();
    }

    public AcRockeyResult PerformRockeyOperation(AcRockeyParameters parameters)
    {
      var result = new AcRockeyResult();
      // Set-module requests are refused with ERR_UNKNOWN_COMMAND before the library is called.
      if (parameters.Command == Ry4Cmd.RY_SET_MODULE)
        throw new LicenseException("Cannot set sublicense amount using the NetROCKEY-API",
                                   (uint)Ry4ErrCode.ERR_UNKNOWN_COMMAND);
      // Because the fields are passed by ref, anything the call writes to them lands in the same
      // parameters object, which is returned as ReturnParameters.
      var errorCodeAsInt = _netRockey.NetRockey((ushort)parameters.Command, ref parameters.KeyHandle,
                                                ref parameters.Lp1, ref parameters.Lp2, ref parameters.P1,
                                                ref parameters.P2, ref parameters.P3, ref parameters.P4,
                                                parameters.Data);
      var errorCode = (Ry4ErrCode)errorCodeAsInt;
      result.ReturnCode = new RockeyErrorCode(errorCode);
      result.ReturnParameters = parameters;
      return result;
    }
  }
}
