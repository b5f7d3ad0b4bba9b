namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    /// <summary>
    /// Row keys of the two direction rows that show angles. They must equal the DirectionState
    /// values the state infos are keyed by.
    /// </summary>
    public enum DirectionStates
    {
        DirectionMeasureHzOHz = (int)DirectionState.Direction2,
        DirectionMeasurePostState = (int)DirectionState.Direction4
    }
}
