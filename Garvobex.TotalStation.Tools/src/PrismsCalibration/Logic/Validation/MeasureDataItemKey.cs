namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    /// <summary>
    /// Row keys of the validation progress list. The state infos are keyed by ValidationState
    /// cast to int, so the values must run 0..3 in this order.
    /// </summary>
    public enum MeasureDataItemKey
    {
        Angle1,
        Angle2,
        Distance1,
        Distance2
    }
}
