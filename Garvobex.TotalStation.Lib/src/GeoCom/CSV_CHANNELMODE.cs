namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// The negative values are local status markers and are not instrument modes.
    /// </summary>
    public enum CSV_CHANNELMODE
    {
        Remote = 0,
        Base = 1,
        FailedToCheck = -1000,
        NotImplemented = -1001,
        /// <summary>
        /// No radio handle: the instrument does not know the radio command.
        /// </summary>
        MD_NA = NotImplemented,
        /// <summary>
        /// No radio handle answered.
        /// </summary>
        MD_NONE = FailedToCheck
    }
}
