/*
 * Pairs a call's return code with its parameters after the call. ReturnParameters starts as an
 * empty parameter set.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
  public class AcRockeyResult
  {
    public AcRockeyResult()
    {
      ReturnParameters = new AcRockeyParameters();
    }
    public RockeyErrorCode ReturnCode { get; set; }
    public AcRockeyParameters ReturnParameters { get; set; }
  }
}
