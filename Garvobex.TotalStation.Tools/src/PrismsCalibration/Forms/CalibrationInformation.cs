namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Operator and location entered before a total station calibration starts.
    /// </summary>
    public class CalibrationInformation
    {
        public string OperatorName { get; set; }
        public string Location { get; set; }
    }
}
