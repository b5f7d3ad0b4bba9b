namespace Garvobex.TotalStation.Lib.Common
{
    /// <summary>
    /// Hide tells the listener to remove any measurement message that is currently shown.
    /// </summary>
    public enum MeasuringMessageType
    {
        Measuring,
        Success,
        Failure,
        Hide
    }
}
