/*
 * Writes Word reports through the shared base writer, wiring in error logging, point-unit
 * conversion, file access and the default total-station table style, with the report template path
 * taken from PathSingleton.
 */
using Atlas.Common.Io;
using Atlas.Common.Logging;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.OfficeInterop;
using Atlas.Common.Reporting.WordTable;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;

namespace Garvobex.TotalStation.Tools.Common
{
    public class WordDocumentWriter : WordDocumentWriterBase
    {
        public WordDocumentWriter(IWordDocumentGenerator wordDocumentGenerator) 
            : base(new ErrorLoggerAdapter(new ErrorLogger()), 
                new PointUnitConverter(), 
                wordDocumentGenerator, 
                new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())),
                new DefaultTotalStationTableStyle(wordDocumentGenerator)) { }

        /// <summary>
        /// Read from PathSingleton on each access.
        /// </summary>
        protected override string TemplateFilePath => PathSingleton.ReportTemplate;
    }
}
