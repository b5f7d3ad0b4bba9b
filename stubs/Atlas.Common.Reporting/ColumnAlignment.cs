// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
namespace Atlas.Common.Reporting
{
    public enum ColumnAlignment
    {
        Left,
        Center,
        Right
    }
}
