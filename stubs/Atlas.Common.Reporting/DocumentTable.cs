// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Collections.Generic;
using Atlas.Common.Reporting.DataStructures.Tabular;

namespace Atlas.Common.Reporting
{
    /// <summary>
    /// A table with a title. Rows may hold fewer cells than there are columns.
    /// </summary>
    public class DocumentTable
    {
        public string Title { get; set; }

        public List<DocumentTableColumn> Columns { get; } = new List<DocumentTableColumn>();

        public List<Row> Rows { get; } = new List<Row>();
    }
}
