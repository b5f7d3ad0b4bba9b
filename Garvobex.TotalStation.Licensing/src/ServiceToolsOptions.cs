/*
 * Five options numbered 0 to 4, each with at least one alias; for example, RCS equals Deflection
 * (1).
 */
namespace Garvobex.TotalStation.Licensing
{
    public enum ServiceToolsOptions { Application, Deflection, Precision, RigCalibration, TotalStationCalibration, ApplicationLicense = Application, Unlocked = Application, RCS = Deflection, RAP = Precision, RSA = RigCalibration, ToolingCertification = TotalStationCalibration }
}
