// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
namespace Atlas.Common.Reporting
{
    /// <summary>
    /// A titled table drawn as a box in the colours of its scheme.
    /// </summary>
    public class DocumentBoxedTable : DocumentTable
    {
        public DocumentBoxedTable(GarvobexTableColorScheme colorScheme)
        {
            ColorScheme = colorScheme;
        }

        public GarvobexTableColorScheme ColorScheme { get; }
    }
}
