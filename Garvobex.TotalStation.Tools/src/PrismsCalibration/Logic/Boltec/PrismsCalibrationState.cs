namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    /// <summary>
    /// Row keys of the Boltec progress list. They are compared with the state infos, which are
    /// keyed by BoltecState cast to int, so the values run 0..6 in the same order: Left and Right
    /// are the left and right prism steps and Finnished is MeasureFinished.
    /// </summary>
    public static class PrismsCalibrationState
    {
        public const int MoveToLeft = 0;
        public const int TrackingLeft = 1;
        public const int MoveToRight = 2;
        public const int TrackingRight = 3;
        public const int Left = 4;
        public const int Right = 5;
        public const int Finnished = 6;
    }
}
