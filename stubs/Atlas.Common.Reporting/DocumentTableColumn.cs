// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
namespace Atlas.Common.Reporting
{
    public class DocumentTableColumn
    {
        /// <summary>
        /// Share of the table width; columns without one share what the others leave.
        /// </summary>
        public double? WidthInPercent { get; set; }

        public ColumnAlignment Alignment { get; set; }
    }
}
