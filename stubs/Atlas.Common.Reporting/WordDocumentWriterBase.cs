// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System;
using Atlas.Common.Io;
using Atlas.Common.Logging;
using Atlas.Common.Reporting.OfficeInterop;
using Atlas.Common.Reporting.WordTable;

namespace Atlas.Common.Reporting
{
    /// <summary>
    /// Writes a ReportDocument as a Word document made from the template: title, footer text, then each
    /// section on a new page with its tables in order, each styled once by the table style.
    /// </summary>
    public abstract class WordDocumentWriterBase
    {
        private const float TableSpacingInMillimeters = 4;

        private readonly ILogger _logger;
        private readonly PointUnitConverter _unitConverter;
        private readonly IWordDocumentGenerator _wordGenerator;
        private readonly IFileGateway _fileGateway;
        private readonly IWordTableStyle _tableStyle;

        protected WordDocumentWriterBase(ILogger logger, PointUnitConverter unitConverter, IWordDocumentGenerator wordGenerator, IFileGateway fileGateway, IWordTableStyle tableStyle)
        {
            _logger = logger;
            _unitConverter = unitConverter;
            _wordGenerator = wordGenerator;
            _fileGateway = fileGateway;
            _tableStyle = tableStyle;
        }

        protected abstract string TemplateFilePath { get; }

        /// <summary>
        /// Saves the document at parameters.Path. Returns false, and logs the error, when it could not.
        /// </summary>
        public bool WriteDocument(WriteDocumentParameters parameters)
        {
            try
            {
                var document = parameters.ReportDocument;
                _wordGenerator.CreateDocumentFromTemplate(TemplateFilePath);
                _wordGenerator.SetFooterLeftText(document.FooterText);
                _wordGenerator.UpdateFields();
                _wordGenerator.InsertTitle(document.Title);

                var firstSection = true;
                foreach (var section in document.Sections)
                {
                    if (!firstSection)
                    {
                        _wordGenerator.InsertPageBreak();
                    }
                    firstSection = false;

                    foreach (var table in section.Elements)
                    {
                        WriteTable(table);
                    }
                }

                // An older file goes first, so a save that fails can't leave it looking like the new report.
                _fileGateway.TryDelete(parameters.Path);
                _wordGenerator.SaveAs(parameters.Path);
                return true;
            }
            catch (Exception exception)
            {
                _logger.Error("The report could not be written to " + parameters.Path, exception);
                return false;
            }
            finally
            {
                _wordGenerator.CloseWord();
            }
        }

        /// <summary>
        /// Word joins tables that touch, so an empty line follows each one.
        /// </summary>
        private void WriteTable(DocumentTable table)
        {
            var wordTable = _wordGenerator.InsertTable(table.Rows.Count, table.Columns.Count);
            for (var rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
            {
                var cells = table.Rows[rowIndex].Cells;
                for (var cellIndex = 0; cellIndex < cells.Count; cellIndex++)
                {
                    _wordGenerator.SetCellText(wordTable, rowIndex + 1, cellIndex + 1, cells[cellIndex]);
                }
            }
            _tableStyle.StyleTable(table, wordTable);

            _wordGenerator.MoveSelectionToEndOfDocument();
            _wordGenerator.InsertLineBreak(_unitConverter.MillimetersToPoints(TableSpacingInMillimeters));
        }
    }
}
