/*
 * Renders ValidationReportData into a report document with one section. That section holds a boxed
 * table whose first column takes a quarter of the width and whose second column has no set width.
 * The table is filled, in order, with the rows from GetResultRows. The same localized validation
 * title is used for both the document and the table.
 */
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.DataStructures.Tabular;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report
{
    public class ValidationReportGenerator
    {
        private ValidationReportData _reportData;

        public ReportDocument CreateDocument(ValidationReportData reportData)
        {
            _reportData = reportData;

            var document = new ReportDocument();
            document.Title = Resources.TOTALSTATION_VALIDATION;
            document.FooterText = Common.ReportTexts.FooterText;
            var docSection = new DocumentSection();
            var table = new DocumentBoxedTable(new GarvobexTableColorScheme());
            table.Title = Resources.TOTALSTATION_VALIDATION;
            table.Columns.Add(new DocumentTableColumn() { WidthInPercent = 25 });
            table.Columns.Add(new DocumentTableColumn());

            foreach (var resultRow in _reportData.GetResultRows())
            {
                table.Rows.Add(resultRow);
            }
            docSection.AddElement(table);
            document.AddSection(docSection);

            return document;
        }
    }
}
