/*
 * Builds the Word report for a deflection measurement. CreateReport opens a document from the
 * report template and sets the footer and title. It then writes one section per finished measure
 * series, saves the document to the given file, and either shows Word or closes it. Each series
 * section has an info box, a curve-fitted "adjusted" table and a raw "measured" table, a page with
 * feed and boom deflection charts rendered as bitmaps, and a comments box. Every insert writes at
 * the current Word selection, so the order of the calls is the order of the content in the
 * document.
 */
using System;
using System.Drawing;
using Atlas.Common.ManagerUtils;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.OfficeInterop;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;
using Word = Microsoft.Office.Interop.Word;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class DeflectionReport : ReportBase
    {
        private Word.Font _headerFont;
        private Word.Font _normalFont;

        public void CreateReport(MeasureData measureData, string fileName, bool showReport)
        {
            string wordTemplatePath = PathSingleton.ReportTemplate;
            // The document has to exist before the footer, fields or any content are written,
            // because all later calls act on it.
            CreateDocumentFromWordTemplate(wordTemplatePath);

            _headerFont = new Word.Font();
            _headerFont.Name = "Arial";
            _headerFont.Size = 12;
            _headerFont.Bold = 1;

            _normalFont = new Word.Font();
            _normalFont.Name = "Arial";
            _normalFont.Size = 10;

            SetFooterLeftTextProperty(ReportTexts.FooterText);
            UpdateFields();

            Title = Resources.DEFLECTION_REPORT;
            DisplaySeriesData(measureData);

            MoveSelectionToBeginningOfDocument();
            MoveSelectionToBeginningOfDocument();

            // Saving comes before the show-or-close branch, so the file is written whether or not
            // Word stays visible.
            SaveAs(fileName);
            if (showReport)
                WordVisible = true;
            else
                CloseWord();
        }

        private void DisplaySeriesData(MeasureData measureData)
        {
            // A page break goes before every series except the first, so each series starts on its
            // own page and the document does not begin with a blank page.
            bool firstPage = true;
            foreach (var measureSeries in measureData.FinishedSeriesList)
            {
                if (!firstPage)
                    InsertPageBreak();
                firstPage = false;
                InsertSeriesInfo(measureData, measureSeries);
                // The curve fit runs on a copy so the raw measures keep their values; the measured
                // table and the charts below still print the unfitted data.
                var adjustedMeasures = measureSeries.Measures.Copy();
                adjustedMeasures.CurveFitMeasures();
                InsertLineBreak();
                InsertGarvobexBarTable(Resources.ADJUSTED_DATA);
                InsertMeasuresTable(adjustedMeasures, measureData);
                InsertSmallLineBreak();
                InsertLineBreak();
                InsertGarvobexBarTable(Resources.MEASURED_DATA);
                InsertMeasuresTable(measureSeries.Measures, measureData);
                InsertPageBreak();
                // The charts are drawn from the raw measures, not from the curve-fitted copy.
                InsertCharts(measureSeries.Measures, measureData);
                InsertPageBreak();
                InsertGarvobexBoxTable(Resources.COMMENTS, "", 500);
            }
        }

        private void InsertSeriesInfo(MeasureData measureData, MeasureSeries measureSeries)
        {
            var stringBuilder = new System.Text.StringBuilder();
            // BoomIndex is zero-based and is printed one-based, so index 0 appears as "1".
            stringBuilder.AppendLine(Resources.BOOM_NO + ":\t" + (measureSeries.BoomIndex + 1));
            stringBuilder.AppendLine("RHS" + "\t" + MeasureSeries.GetRhsUsageTranslation(measureSeries.RhsUsage));

            stringBuilder.AppendLine(Resources.BOOM_TYPE + ":\t" + measureData.MeasureInfo.BoomType);
            stringBuilder.AppendLine(Resources.RIG_NUMBER + ":\t" + measureData.MeasureInfo.RigNumber);

            stringBuilder.AppendLine(Resources.BOOM_TYPE + ":\t" + measureData.MeasureInfo.BoomType);
            stringBuilder.AppendLine(Resources.DATE + ":\t" + measureData.MeasureInfo.Date.Date.ToShortDateString());
            stringBuilder.AppendLine(Resources.OPERATOR_NAME + ":\t" + measureData.MeasureInfo.OperatorName);
            // Append rather than AppendLine, so the last line in the box has no trailing line
            // break.
            stringBuilder.Append(Resources.MEASURE_PLACE + ":\t" + measureData.MeasureInfo.MeasurePlace);

            var width = 150.0;

            // Cell (2,1) of the box table holds the text content. It is selected so that InsertTab
            // can apply a width of 150 to the tab-separated label/value pairs. The two moves down
            // then take the selection out of the box.
            InsertGarvobexBoxTable(Resources.DEFLECTION_REPORT, stringBuilder.ToString()).Cell(2, 1).Select();
            InsertTab(width);
            MoveSelectionDown();
            MoveSelectionDown();
        }

        private void InsertMeasuresTable(BoomMeasures measures, MeasureData measureData)
        {
            // Layout: row 1 holds the FP headers and row 2 the feed distances. After that, each
            // boom position gets a boom row and a feed row. Columns are two label columns plus one
            // per feed position. Example: 3 boom positions with 4 feed positions gives 3*2+2 = 8
            // rows and 4+2 = 6 columns. The column count is taken from the first boom position, so
            // at least one is needed.
            int totalRows = measures.Count * 2 + 1 + 1;
            int totalCols = measures[0].Count + 2;
            var table = CreateTable(totalRows, totalCols);
            AdjustTableToDefaultWidth(table);
            table.Select();
            ApplyTableStyle(table, GarvobexColors.Primary.Grey.ToDrawingColor(),
                GarvobexColors.Secondary.WarmGrey4.ToDrawingColor());

            int totalFeedMeasures = measures[0].Count;
            for (int col = 0; col < totalFeedMeasures; col++)
            {
                // Data columns start at 3 because columns 1 and 2 hold the row labels.
                table.Cell(1, col + 3).Select();
                SelectionText = @"FP" + (col + 1).ToString();
            }

            for (int col = 0; col < totalFeedMeasures; col++)
            {
                table.Cell(2, col + 3).Select();
                // FeedDistances is indexed by column and needs at least as many entries as the
                // first boom position has feed measures.
                double distance = measureData.MeasureInfo.RigDistances.FeedDistances[col];
                SelectionText = distance.ToString("0.000") + @" (m)";
            }

            for (int boomMeasureIndex = 0; boomMeasureIndex < measures.Count; boomMeasureIndex++)
            {
                // Boom position i takes rows 2i+3 and 2i+4. For example, i=0 uses rows 3 and 4,
                // and i=1 uses rows 5 and 6.
                int boomRow = boomMeasureIndex * 2 + 3;
                int feedRow = boomMeasureIndex * 2 + 4;
                FeedMeasures feedList = measures[boomMeasureIndex];
                table.Cell(boomRow, 1).Select();
                SelectionText = @"BP" + (boomMeasureIndex + 1).ToString();
                table.Cell(boomRow, 2).Select();
                SelectionText = Resources.BOOM;
                for (int feedIndex = 0; feedIndex < feedList.Count; feedIndex++)
                {
                    // Only points whose BoomData.IsMeasured is set get a number; all other cells
                    // stay blank.
                    if (measures[boomMeasureIndex][feedIndex].BoomData.IsMeasured)
                    {
                        int deflectionMillimeter = measures.GetDeflectionAtIndexMillimeter(boomMeasureIndex, feedIndex,
                            PrismType.Boom);
                        table.Cell(boomRow, feedIndex + 3).Select();
                        SelectionText = deflectionMillimeter.ToString();
                    }
                }

                table.Cell(feedRow, 1).Select();

                // The feed row's first column shows the rig boom distance for this boom position,
                // to three decimals.
                SelectionText = measureData.MeasureInfo.RigDistances.BoomDistances[boomMeasureIndex].ToString("0.000") +
                                " (m)";

                table.Cell(feedRow, 2).Select();
                SelectionText = Resources.FEED;

                for (int feedIndex = 0; feedIndex < feedList.Count; feedIndex++)
                {
                    // This check is also on BoomData.IsMeasured, even though the row shows feed
                    // deflection.
                    if (measures[boomMeasureIndex][feedIndex].BoomData.IsMeasured)
                    {
                        int deflectionMillimeter = measures.GetDeflectionAtIndexMillimeter(boomMeasureIndex, feedIndex,
                            PrismType.Feed);
                        table.Cell(feedRow, feedIndex + 3).Select();
                        SelectionText = deflectionMillimeter.ToString();
                    }
                }
            }
            // Moves the selection past the table so the next insert does not land inside it.
            MoveSelectionDown();
        }

        private void InsertCharts(BoomMeasures measures, MeasureData measuresData)
        {
            // One drawer built from the same measures serves both charts.
            var chartDrawer = new DeflectionChartDrawer(measures, measuresData);
            InsertChart(chartDrawer, PrismType.Feed, Resources.FEED_DEFLECTION);
            InsertLineBreak();
            InsertLineBreak();
            InsertChart(chartDrawer, PrismType.Boom, Resources.BOOM_DEFLECTION);
        }

        private void InsertChart(DeflectionChartDrawer drawer, PrismType prismType, string title)
        {
            // The chart is rendered off-screen at 2000 x 1100 pixels and scaled down when placed
            // in the document.
            var rect = new RectangleF(0f, 0f, 2000, 1100);
            var chartBitmap = new Bitmap(Convert.ToInt32(rect.Width), Convert.ToInt32(rect.Height));
            var graphics = Graphics.FromImage(chartBitmap);

            drawer.DrawChartAndReturnDrawnPoints(graphics, rect, DeflectionChartMode.Document, prismType, 3.0f);

            InsertGarvobexBarTable(title);
            Word.InlineShape inlineShape = InsertBitmap(chartBitmap);
            // The width is fixed at 473 points and the height follows the bitmap's aspect ratio.
            // Example: 2000 / 473 ≈ 4.228, so the height is 1100 / 4.228 ≈ 260.2 points.
            inlineShape.Width = 473f;
            double scaleFactor = rect.Width / inlineShape.Width;
            inlineShape.Height = (float)(rect.Height / scaleFactor);
        }

        /// <summary>
        /// Public entry point that calls the ReportBase implementation.
        /// </summary>
        public void SleepAndCloseWord()
        {
            base.SleepAndCloseWord();
        }

        private void InsertGarvobexBarTable(string title)
        {
            // Section title bar drawn in the primary grey and yellow colours.
            InsertBarTable(GarvobexColors.Primary.Grey.ToDrawingColor(), GarvobexColors.Primary.Yellow.ToDrawingColor(),
                title);
        }

        private Word.Table InsertGarvobexBoxTable(string title, string content, int? height = null)
        {
            // Box table with a title and text content in warm grey. The height is passed through
            // when given, as for the 500-high comments box.
            return InsertBoxTable(title, content, GarvobexColors.Secondary.WarmGrey4.ToDrawingColor(), height);
        }
    }
}
