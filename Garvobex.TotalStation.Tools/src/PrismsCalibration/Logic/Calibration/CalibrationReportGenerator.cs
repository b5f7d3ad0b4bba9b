/*
 * Turns a CalibrationMeasureData into a ReportDocument made of boxed tables in two sections.
 * CreateDocument stores the data and a new CalibrationTextResultGenerator in fields, then calls
 * the Build methods in a fixed order. Each Build method gets its rows from the text generator, or
 * from a resource text for ATR, and adds a table to whichever section _section holds at that
 * moment. BuildTitle must run first because it creates the document that AddSection attaches
 * sections to. Each AddSection call sends all later tables into the new section.
 */
using Atlas.Common.Extensions;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.DataStructures.Tabular;
using Garvobex.TotalStation.Tools.Common;
using System;
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationReportGenerator
    {
        /// <summary>
        /// Working state for one CreateDocument call. Every call overwrites all four fields, so
        /// nothing carries over from an earlier report.
        /// </summary>
        private CalibrationMeasureData _measureData;
        private ReportDocument _reportDocument;
        private CalibrationTextResultGenerator _textResultGenerator;
        private DocumentSection _section;

        public ReportDocument CreateDocument(CalibrationMeasureData measureData)
        {
            _measureData = measureData;
            _textResultGenerator = new CalibrationTextResultGenerator();

            // The order matters: the document must exist before AddSection, and a section must
            // exist before any table is added to _section.
            BuildTitle();
            AddSection();
            BuildCalibrationGeneralInformation();
            BuildTotalStationInformation();
            BuildCombinedTable();
            // The second AddSection starts a new section, so the ATR and tilt tables are kept
            // apart from the general, instrument and combined tables.
            AddSection();
            BuildAtrTable();
            BuildTiltTable();

            return _reportDocument;
        }

        private void BuildTitle()
        {
            _reportDocument = new ReportDocument();
            _reportDocument.Title = Properties.Resources.TOTAL_STATION_CALIBRATION + Environment.NewLine;
            _reportDocument.FooterText = ReportTexts.FooterText;
        }

        private void AddSection()
        {
            _section = new DocumentSection();
            _reportDocument.AddSection(_section);
        }

        private void BuildCalibrationGeneralInformation()
        {
            var table = new DocumentBoxedTable(new GarvobexTableColorScheme());
            table.Title = Properties.Resources.CALIBRATION_INFORMATION;
            // Two columns: the first is fixed at 23 percent of the width and the second has no
            // width set.
            table.Columns.Add(new DocumentTableColumn { WidthInPercent = 23 });
            table.Columns.Add(new DocumentTableColumn());
            List<Row> rows = _textResultGenerator.GetGeneralInformation(_measureData);
            table.Rows.AddRange(rows);
            _section.AddElement(table);
        }

        private void BuildTotalStationInformation()
        {
            var table = new DocumentBoxedTable(new GarvobexTableColorScheme());
            table.Title = Properties.Resources.TOTAL_STATION;
            // Same two-column layout as the general information table, so the two tables line up.
            table.Columns.Add(new DocumentTableColumn { WidthInPercent = 23 });
            table.Columns.Add(new DocumentTableColumn());
            List<Row> rows = _textResultGenerator.GetTotalStationInformation(_measureData);
            table.Rows.AddRange(rows);
            _section.AddElement(table);
        }

        private void BuildCombinedTable()
        {
            List<Row> rows = _textResultGenerator.GetCombinedRowsResult(_measureData);
            AddTable(Properties.Resources.COMBINED_CALIBRATION, rows);
        }

        private void BuildAtrTable()
        {
            // The ATR table holds no measured values, only one row built from a fixed resource
            // text.
            var row = new Row(Properties.Resources.ATR_RESULT_INFORMATION);
            AddTable(Properties.Resources.ATR_CALIBRATION, new List<Row> { row });
        }

        private void BuildTiltTable()
        {
            List<Row> rows = _textResultGenerator.GetTiltRowsResult(_measureData);
            AddTable(Properties.Resources.TILT_CALIBRATION, rows);
        }

        /// <summary>
        /// Shared by the combined, ATR and tilt tables. It makes a single column with no width set
        /// and adds the rows in the order given.
        /// </summary>
        private void AddTable(string title, List<Row> rows)
        {
            var table = new DocumentBoxedTable(new GarvobexTableColorScheme());
            table.Title = title;
            table.Columns.Add(new DocumentTableColumn());
            table.Rows.AddRange(rows);
            _section.AddElement(table);
        }
    }
}
