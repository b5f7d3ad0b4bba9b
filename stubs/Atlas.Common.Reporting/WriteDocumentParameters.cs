// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
namespace Atlas.Common.Reporting
{
    public class WriteDocumentParameters
    {
        /// <summary>
        /// The file the document is saved as.
        /// </summary>
        public string Path { get; set; }

        public ReportDocument ReportDocument { get; set; }
    }
}
