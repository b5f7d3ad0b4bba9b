/*
 * Builds the precision Word report through the Office interop helpers of ReportBase. CreateReport
 * opens the template, sets the footer and title, writes every finished series, saves the file, and
 * then either shows Word or closes it. Each series gets an info box, a heading bar, a table of
 * hole measures, a deviation-board image, a drill-plan image and an empty comments box, separated
 * by page breaks. Most insertions write at the current selection, so the order of the calls and
 * the selection moves between them decide where content lands.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using Atlas.Common.ManagerUtils;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.OfficeInterop;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Properties;
using Word = Microsoft.Office.Interop.Word;

namespace Garvobex.TotalStation.Tools.Precision
{
	public class PrecisionReport : ReportBase
	{
		public void CreateReport( MeasureData measureData, string fileName, bool showReport )
		{
			// The document must exist before anything else, because every later call writes into
			// it.
			CreateDocumentFromWordTemplate( PathSingleton.ReportTemplate );
			SetFooterLeftTextProperty( ReportTexts.FooterText );
			UpdateFields();
			Title = Resources.PRECISION_REPORT;

			DisplaySeriesData( measureData );

			// The selection is returned to the top of the document before saving.
			MoveSelectionToBeginningOfDocument();

			SaveAs( fileName );

			if ( showReport )
			{
				// Word stays open and visible, and nothing in this method closes it.
				WordVisible = true;
			}
			else
			{
				CloseWord();
			}
		}

		private void DisplaySeriesData( MeasureData measureData )
		{
			var loop = 0;

			foreach ( var measureSeries in measureData.FinishedSeriesList )
			{
				// A break goes before every series except the first, so three series get two
				// leading breaks plus their internal ones.
				if ( loop != 0 )
				{
					InsertPageBreak();
				}
				loop++;

				InsertSeriesInfo( measureData, measureSeries );
				InsertLineBreak();

				InsertGarvobexBarTable( Resources.PRECISION_TABLE );

				InsertMeasuresTable( measureData, measureSeries );
				InsertPageBreak();

				InsertChart( measureSeries, measureData );
				InsertPageBreak();
				InsertDrillPlan( measureSeries, measureData );
				InsertPageBreak();

				// The box has empty content and a height of 500, leaving room for handwritten
				// notes. No page break follows the last series.
				InsertGarvobexBoxTable( Resources.COMMENTS, "", 500);
			}
		}

		private void InsertSeriesInfo( MeasureData measureData, MeasureSeries measureSeries )
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine( Resources.BOOM_NO + ":" + '\t' + measureSeries.BoomNumberString);
			stringBuilder.AppendLine( "RHS:" + '\t' + MeasureSeries.GetRhsUsageTranslation( measureSeries.RhsUsage ) );
			stringBuilder.AppendLine( Resources.RIG_NUMBER + ":" + '\t' + measureData.MeasureInfo.RigNumber );
			stringBuilder.AppendLine( Resources.RIG_TYPE + ":" + '\t' + measureData.MeasureInfo.RigType.Name );
			stringBuilder.AppendLine( Resources.DRILL_PLAN + ":" + '\t' + Path.GetFileName( measureData.MeasureInfo.DrillPlanFileName ) );
			stringBuilder.AppendLine( Resources.DATE + ":" + '\t' + measureData.MeasureInfo.Date.Date.ToShortDateString() );
			stringBuilder.AppendLine( Resources.OPERATOR_NAME + ":" + '\t' + measureData.MeasureInfo.OperatorName );
			stringBuilder.Append( Resources.MEASURE_PLACE + ":" + '\t' + measureData.MeasureInfo.MeasurePlace );
			// Each label and its value are separated by a tab, so they line up at the tab stop set
			// below.
			Word.Table table = InsertGarvobexBoxTable( Resources.PRECISION_REPORT, stringBuilder.ToString());
			// Cell (2,1) is the box's content cell. The tab stop of 150 aligns the values, and the
			// two moves down take the selection below the table.
			table.Cell( 2, 1 ).Select();
			InsertTab( 150 );
			MoveSelectionDown();
			MoveSelectionDown();
		}

		private void InsertMeasuresTable( MeasureData measureData, MeasureSeries measureSeries )
		{
			// One header row plus one row per hole. For example, 12 holes give a 13 by 6 table.
			var rows = measureSeries.HoleMeasures.Count + 1;
			var columns = 6;

			var table = CreateTable( rows, columns );
			AdjustTableToDefaultWidth( table );
			table.Select();

			Color borderColor = GarvobexColors.Primary.Grey.ToDrawingColor();
			Color headerColor = GarvobexColors.Secondary.WarmGrey4.ToDrawingColor();

			// The header shading is set here, and the same header colour is also passed to
			// ApplyTableStyle.
			table.Rows[1].Shading.BackgroundPatternColor = ToWdColor( headerColor );

			ApplyTableStyle( table, borderColor, headerColor );

			table.Cell( 1, 1 ).Select();
			SelectionText = Resources.HOLE_NO;
			table.Cell( 1, 2 ).Select();
			SelectionText = Resources.DISTANCE;
			table.Cell( 1, 3 ).Select();
			SelectionText = Resources.ANGLE;
			table.Cell( 1, 4 ).Select();
			SelectionText = Resources.DEPTH;
			table.Cell( 1, 5 ).Select();
			SelectionText = Resources.ROTATION;
			table.Cell( 1, 6 ).Select();
			SelectionText = Resources.COMMENT;

			for ( var i = 0; i < measureSeries.HoleMeasures.Count; i++ )
			{
				var holeMeasure = measureSeries.HoleMeasures[i];
				// Word table rows start at 1 and row 1 is the header, so hole index 0 goes to row
				// 2.
				int tableRow = i + 2;
				table.Cell( tableRow, 1 ).Select();
				SelectionText = holeMeasure.HoleNumberString;
				table.Cell( tableRow, 2 ).Select();
				SelectionText = holeMeasure.DistanceInCmRounded.ToString( CultureInfo.CurrentCulture );
				table.Cell( tableRow, 3 ).Select();
				SelectionText = holeMeasure.AngleInDegreesRounded.ToString( CultureInfo.CurrentCulture );
				table.Cell( tableRow, 4 ).Select();
				// The depth deviation is computed by MeasureData from the measured depth, not read
				// from the hole measure.
				SelectionText = measureData.GetDepthDeviationInCentimeter( holeMeasure.MeasuredDepth ).ToString( CultureInfo.CurrentCulture );
				table.Cell( tableRow, 5 ).Select();
				SelectionText = holeMeasure.Rotation.ToString();
				table.Cell( tableRow, 6 ).Select();
				SelectionText = holeMeasure.Comment;
			}

			// Moves the selection out of the table so the following page break lands after it.
			MoveSelectionDown();
		}

		private void InsertChart( MeasureSeries measureSeries, MeasureData measureData )
		{
			// The chart is drawn at 2000 by 2000 pixels and shrunk to 473 points square in the
			// document, which gives a dense image on the page.
			var imageSize = new Size( 2000, 2000 );

			string seriesInfoText = Resources.BOOM_NO + ": " + measureSeries.BoomNumberString + ", RHS: " + MeasureSeries.GetRhsUsageTranslation( measureSeries.RhsUsage );
			InsertGarvobexBarTable( seriesInfoText );

			var bitmap = new Bitmap( imageSize.Width, imageSize.Height );
			var graphics = Graphics.FromImage( bitmap );
			var chartDrawer = new DeviationBoardDrawer( measureSeries, graphics, imageSize, measureData );
			chartDrawer.DrawDeviationBoard( true, true, DeviationBoardMode.Document, 4 );

			Word.InlineShape inlineShape = InsertBitmap( bitmap );

			inlineShape.Width = 473f;
			inlineShape.Height = 473f;
		}

		private void InsertDrillPlan( MeasureSeries measureSeries, MeasureData measureData )
		{
			var imageSize = new Size( 2000, 2000 );

			string seriesInfoText = Resources.BOOM_NO + ": " + measureSeries.BoomNumberString + ", RHS: " + MeasureSeries.GetRhsUsageTranslation( measureSeries.RhsUsage );
			InsertGarvobexBarTable( seriesInfoText );

			var bitmap = new Bitmap( imageSize.Width, imageSize.Height );
			var graphics = Graphics.FromImage( bitmap );
			var drillPlanDrawer = new DrillPlanDrawer( imageSize, measureData );
			drillPlanDrawer.DrawDrillPlan( graphics, false, measureSeries, 4 );

			Word.InlineShape inlineShape = InsertBitmap( bitmap );

			inlineShape.Width = 473f;
			inlineShape.Height = 473f;
		}

		/// <summary>
		/// This only forwards to the base method. Because it is declared with new, calls made
		/// through a ReportBase reference bind to the base method directly.
		/// </summary>
		public new void SleepAndCloseWord()
		{
			base.SleepAndCloseWord();
		}

		private void InsertGarvobexBarTable( string title )
		{
			InsertBarTable( GarvobexColors.Primary.Grey.ToDrawingColor(), GarvobexColors.Primary.Yellow.ToDrawingColor(), title );
		}

		private Word.Table InsertGarvobexBoxTable( string title, string content, int? height = null )
		{
			return InsertBoxTable( title, content, GarvobexColors.Secondary.WarmGrey4.ToDrawingColor(), height );
		}

		private static Word.WdColor ToWdColor( Color color )
		{
			// ToOle returns the colour packed in the blue-green-red order that WdColor values use,
			// so a plain cast is enough.
			var oleColor = ColorTranslator.ToOle( color );
			return (Word.WdColor)oleColor;
		}
	}
}
