/*
 * Wraps a Rockey return code. Only ERR_SUCCESS counts as success.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
  public struct RockeyErrorCode
  {
  	public Ry4ErrCode ErrorCode;
  
      public RockeyErrorCode(Ry4ErrCode errorCode)
      {
          ErrorCode = errorCode;
      }
  
      public bool Success => ErrorCode == Ry4ErrCode.ERR_SUCCESS;
  }
}
