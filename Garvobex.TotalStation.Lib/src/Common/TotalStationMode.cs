namespace Garvobex.TotalStation.Lib.Common
{
    /// <summary>
    /// Tells whether commands go to a real instrument or to a simulation.
    /// </summary>
    public enum TotalStationMode
    {

        Instrument,

        Simulated,

        Unknown,

        // Other names the tools use for the same modes.
        Normal = Instrument,
        Real = Instrument,
        Simulation = Simulated,
        Simulator = Simulated,
        None = Unknown

    }
}
