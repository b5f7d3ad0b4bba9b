// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Collections.Generic;

namespace Atlas.Common.Reporting
{
    /// <summary>
    /// A part of a report that starts on a new page. Its tables are written in the order they are added.
    /// </summary>
    public class DocumentSection
    {
        private readonly List<DocumentTable> _elements = new List<DocumentTable>();

        public IEnumerable<DocumentTable> Elements => _elements;

        public void AddElement(DocumentTable element)
        {
            _elements.Add(element);
        }
    }
}
