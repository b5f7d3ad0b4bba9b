namespace Garvobex.TotalStation.Lib.Common
{
    /// <summary>
    /// Tells whether commands go to a real instrument or to a simulation.
    /// </summary>
    public enum TotalStationMode
    {

        Instrument,

        Simulated,

        Unknown

    }
}
