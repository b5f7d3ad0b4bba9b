// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Collections.Generic;

namespace Atlas.Common.Reporting
{
    /// <summary>
    /// A report: title, footer text and sections, written in the order they are added.
    /// </summary>
    public class ReportDocument
    {
        private readonly List<DocumentSection> _sections = new List<DocumentSection>();

        public string Title { get; set; }

        public string FooterText { get; set; }

        public IEnumerable<DocumentSection> Sections => _sections;

        public void AddSection(DocumentSection section)
        {
            _sections.Add(section);
        }
    }
}
