/*
 * One Rockey library binding: initialize it once, then run parameterised commands through it.
 */
namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey
{
    public interface IAcRockey
  {
    void Initialize();
    AcRockeyResult PerformRockeyOperation(AcRockeyParameters parameters);
  }
}
