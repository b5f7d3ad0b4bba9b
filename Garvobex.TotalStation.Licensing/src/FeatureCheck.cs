namespace Garvobex.TotalStation.Licensing
{
    /// <summary>
    /// Option numbers to pass to GetLicenseStatus; each is the number of the matching
    /// ServiceToolsOptions member.
    /// </summary>
    public static class FeatureCheck
    {
        public const int TotalStationServiceTool = (int)ServiceToolsOptions.Application;
        public const int Deflection = (int)ServiceToolsOptions.Deflection;
        public const int Precision = (int)ServiceToolsOptions.Precision;
        public const int RigCalibrationTool = (int)ServiceToolsOptions.RigCalibration;
        public const int TotalStationCalibration = (int)ServiceToolsOptions.TotalStationCalibration;
    }
}
