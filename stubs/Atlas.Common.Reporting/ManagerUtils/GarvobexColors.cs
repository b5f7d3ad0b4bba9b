// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
namespace Atlas.Common.ManagerUtils
{
    /// <summary>
    /// The brand palette of the reports.
    /// </summary>
    public static class GarvobexColors
    {
        public static class Primary
        {
            public static AcColor Grey { get; } = new AcColor(84, 86, 90);

            public static AcColor Yellow { get; } = new AcColor(255, 205, 0);
        }

        public static class Secondary
        {
            public static AcColor WarmGrey4 { get; } = new AcColor(188, 180, 170);
        }
    }
}
