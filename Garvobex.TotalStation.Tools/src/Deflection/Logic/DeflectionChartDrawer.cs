/*
 * Draws a deflection chart onto a GDI+ Graphics surface and returns where each measured point
 * landed, so a click can be mapped back to its boom and feed indexes. Each draw first rebuilds the
 * pens and font at the size factor. It then paints the white background, gray axis lines, optional
 * title, 10 mm scale ticks and border. For every boom row it draws a gray curve-fitted line when
 * the row is fully measured, then the measured points joined in the prism color. Pixel positions
 * come from one PixelRatio: chart width over the last feed distance, and chart height over the
 * largest deflection.
 */
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Common.Drawing;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
	public class DeflectionChartDrawer
	{
		/// <summary>
		/// Font for the boom labels; it and the pens below are recreated on every draw at the
		/// current size factor.
		/// </summary>
		private Font _font;

		/// <summary>
		/// Blue for boom prisms and dark green otherwise; used for both the measured-point lines
		/// and the filled dots.
		/// </summary>
		private Color _lineColor;

		private Pen _linePen;

		private Brush _lineBrush;

		private Pen _grayPen;

		private Pen _blackPen;

		private Pen _redPen;

		private readonly MeasureData _measureData;

		/// <summary>
		/// Raw measurements; may be null, in which case only the chart frame is drawn.
		/// </summary>
		private readonly BoomMeasures _measures;

		/// <summary>
		/// Copy of _measures fitted once in the constructor and read only for the gray interpolated
		/// line; null when measures is null.
		/// </summary>
		private readonly BoomMeasures _measuresCurveFitted;

		/// <summary>
		/// Scales margins, pen widths, font, tick length and marker size; 1 until the first draw
		/// sets it.
		/// </summary>
		private float _sizeUpFactor = 1f;

		public DeflectionChartDrawer(BoomMeasures measures, MeasureData measureData)
		{
			_measureData = measureData;
			_measures = measures;
			// With null measures the fitted copy stays null; DrawChartAndReturnDrawnPoints skips
			// all line drawing in that case, so the copy is never read.
			if (measures != null)
			{
				_measuresCurveFitted = measures.Copy();
				_measuresCurveFitted.CurveFitMeasures();
			}
		}

		public List<ClickablePoint> DrawChartAndReturnDrawnPoints(Graphics g, RectangleF area, DeflectionChartMode deflectionChartMode, PrismType prismType, float sizeUpFactor)
		{
			// The factor must be stored before InitializeVariables, which multiplies pen widths
			// and the font size by it.
			_sizeUpFactor = sizeUpFactor;
			InitializeVariables(prismType);
			List<ClickablePoint> clickablePoints = new List<ClickablePoint>();
			DrawChartChrome(g, area, deflectionChartMode, prismType);
			if (_measures != null)
			{
				// Indexes are computed from the raw measures and later used to draw red squares
				// around those points.
				MeasureIndexCollection measureIndexesOutOfTolerance = _measures.CalculateMeasureIndexesOutOfTolerance();
				DrawChartLines(g, area, prismType, clickablePoints, deflectionChartMode, measureIndexesOutOfTolerance);
			}
			// Empty when there are no measures, so nothing on the chart is clickable.
			return clickablePoints;
		}

		private void DrawChartChrome(Graphics g, RectangleF area, DeflectionChartMode deflectionChartMode, PrismType prismType)
		{
			// Order matters: the white fill erases the previous frame first, and the border is
			// drawn last so it stays on top.
			ClearChart(g, area);
			RectangleF chartArea = GetChartArea(area);
			PixelRatio pixelRatios = GetPixelRatios(chartArea, prismType);
			DrawLeftSideLine(g, chartArea);
			DrawTopLineOfChart(g, chartArea);
			DrawDescription(g, area, deflectionChartMode, prismType);
			DrawScaleMarkers(g, pixelRatios, chartArea);
			DrawBorder(g, area);
		}

		private static void ClearChart(Graphics g, RectangleF area)
		{
			g.FillRectangle(Brushes.White, area);
		}

		private void DrawBorder(Graphics g, RectangleF area)
		{
			// Width and height shrink by 1 so the right and bottom edges fall inside the area; for
			// a 400 px wide area the edge is drawn at x + 399.
			g.DrawRectangle(_blackPen, area.X, area.Y, area.Width - 1f, area.Height - 1f);
		}

		private void DrawLeftSideLine(Graphics g, RectangleF chartArea)
		{
			g.DrawLine(_grayPen, chartArea.Left, chartArea.Top, chartArea.Left, chartArea.Bottom - 1f);
		}

		private static void DrawDescription(Graphics g, RectangleF area, DeflectionChartMode deflectionChartMode, PrismType prismType)
		{
			string s = ((prismType == PrismType.Boom) ? Resources.BOOM_DEFLECTION : Resources.FEED_DEFLECTION);
			// The title is drawn only in Application mode, 30 px left of the right edge and 2 px
			// below the top, without size scaling.
			if (deflectionChartMode == DeflectionChartMode.Application)
			{
				float x = area.X + area.Width - 30f;
				new GraphicsDrawer(g).DrawString(s, x, area.Top + 2f, GraphicsTextAlign.BottomLeft, fillWhiteBackground: false);
			}
		}

		private void DrawTopLineOfChart(Graphics g, RectangleF chartArea)
		{
			g.DrawLine(_grayPen, chartArea.Left, chartArea.Top, chartArea.Left + chartArea.Width, chartArea.Top);
		}

		private void InitializeVariables(PrismType prismType)
		{
			_font = new Font("MS Sans Serif", 8f * _sizeUpFactor);
			_lineColor = ((prismType == PrismType.Boom) ? Color.Blue : Color.DarkGreen);
			_linePen = new Pen(_lineColor, 1f * _sizeUpFactor);
			_lineBrush = new SolidBrush(_lineColor);
			_grayPen = new Pen(Color.Gray, 1f * _sizeUpFactor);
			_blackPen = new Pen(Color.Black, 1f * _sizeUpFactor);
			_redPen = new Pen(Color.Red, 1f * _sizeUpFactor);
		}

		private RectangleF GetChartArea(RectangleF area)
		{
			// Margins scale with the factor and are rounded by Convert.ToInt32, which rounds
			// halves to even: at 1.5 the right margin 22.5 becomes 22 and the top margin 37.5
			// becomes 38. At factor 1 a 400 by 300 area yields a 345 by 265 chart that starts 40
			// px right and 25 px down.
			int leftMargin = Convert.ToInt32(40f * _sizeUpFactor);
			int rightMargin = Convert.ToInt32(15f * _sizeUpFactor);
			int bottomMargin = Convert.ToInt32(10f * _sizeUpFactor);
			int topMargin = Convert.ToInt32(25f * _sizeUpFactor);
			int height = Convert.ToInt32(area.Height) - topMargin - bottomMargin;
			int width = Convert.ToInt32(area.Width) - leftMargin - rightMargin;
			return new RectangleF(new PointF(area.Left + (float)leftMargin, area.Top + (float)topMargin), new SizeF(width, height));
		}

		private void DrawChartLines(Graphics g, RectangleF area, PrismType prismType, List<ClickablePoint> clickablePointsList, DeflectionChartMode deflectionChartMode, MeasureIndexCollection measureIndexesOutOfTolerance)
		{
			RectangleF chartArea = GetChartArea(area);
			PixelRatio pixelRatios = GetPixelRatios(chartArea, prismType);
			// Dot radius in pixels: 3 at factor 1, so dots are 6 px wide and marker frames 12 px.
			int markerSize = Convert.ToInt32(Math.Round(3f * _sizeUpFactor));
			for (int i = 0; i < _measures.Count; i++)
			{
				FeedMeasures feedMeasures = _measures[i];
				// The gray fitted curve is drawn only for fully measured rows, and before the
				// colored points, so the measured dots paint over it.
				if (feedMeasures.AllValuesIsMeasured)
				{
					DrawInterpolatedLines(g, prismType, feedMeasures, i, chartArea, pixelRatios, markerSize);
				}
				// Every drawn point is returned as clickable, including those in rows that are
				// only partly measured.
				clickablePointsList.AddRange(DrawMeasuredPositions(g, prismType, deflectionChartMode, measureIndexesOutOfTolerance, markerSize, pixelRatios, chartArea, i, feedMeasures));
			}
		}

		private IEnumerable<ClickablePoint> DrawMeasuredPositions(Graphics g, PrismType prismType, DeflectionChartMode deflectionChartMode, MeasureIndexCollection measureIndexesOutOfTolerance, int markerSize, PixelRatio pixelRatios, RectangleF chartArea, int i, FeedMeasures feedMeasures)
		{
			List<ClickablePoint> clickablePoints = new List<ClickablePoint>();
			AcPoint previousPosition = default(AcPoint);
			for (int j = 0; j < feedMeasures.Count; j++)
			{
				// Stops at the first unmeasured feed; any later feeds in the row are neither drawn
				// nor returned.
				if (!_measures[i][j].BoomData.IsMeasured)
				{
					break;
				}
				AcPoint currentPosition = GetCurrentPosition(prismType, i, j, chartArea, pixelRatios, _measures);
				// The first point gets the boom label instead of a connecting line, so previousPosition
				// is only read from j = 1 on.
				if (j == 0)
				{
					DrawBoomPositionString(g, i, currentPosition);
				}
				else
				{
					g.DrawLine(_linePen, (PointF)previousPosition, (PointF)currentPosition);
				}
				DrawMeasuredPoint(g, markerSize, currentPosition);
				DrawMeasuredPointMarker(g, prismType, deflectionChartMode, measureIndexesOutOfTolerance, markerSize, i, currentPosition, j);
				// Pairs the pixel center of the dot with its row and feed indexes.
				clickablePoints.Add(new ClickablePoint
				{
					GuiPoint = currentPosition,
					BoomIndex = i,
					FeedIndex = j
				});
				previousPosition = currentPosition;
			}
			return clickablePoints;
		}

		private void DrawMeasuredPointMarker(Graphics g, PrismType prismType, DeflectionChartMode deflectionChartMode, MeasureIndexCollection measureIndexesOutOfTolerance, int markerSize, int i, AcPoint position, int j)
		{
			// Square with a side of 4 times markerSize, centered on the point; with markerSize 3
			// it is 12 px and offset 6 px up and left, so it frames the 6 px dot.
			Rectangle rect = new Rectangle((Point)(position - new AcPoint(markerSize * 2, markerSize * 2, 0.0)), new Size(markerSize * 4, markerSize * 4));
			if (measureIndexesOutOfTolerance.ContainsIndex(i, j, prismType))
			{
				g.DrawRectangle(_redPen, rect);
			}
			// A black circle marks the current boom and feed index, only while in the
			// MeasureMatrix state in Application mode.
			if (deflectionChartMode == DeflectionChartMode.Application && _measureData.State == DeflectionState.MeasureMatrix && i == _measureData.CurrentBoomIndex && j == _measureData.CurrentFeedIndex)
			{
				g.DrawEllipse(_blackPen, rect);
			}
		}

		private void DrawMeasuredPoint(Graphics g, int markerSize, AcPoint position)
		{
			Rectangle rect = new Rectangle((Point)(position - new AcPoint(markerSize, markerSize, 0.0)), new Size(markerSize * 2, markerSize * 2));
			g.FillEllipse(_lineBrush, rect);
		}

		private void DrawBoomPositionString(Graphics g, int i, AcPoint position)
		{
			// The label is BP plus the 1-based row number, for example BP1 for row 0. It is placed
			// so it ends 5 px (scaled) left of the first point and is vertically centered on it.
			string text = "BP" + (i + 1);
			SizeF textSize = g.MeasureString(text, _font);
			PointF point = new PointF
			{
				X = (float)position.X - textSize.Width - 5f * _sizeUpFactor,
				Y = (float)position.Y - textSize.Height / 2f
			};
			g.DrawString(text, _font, Brushes.Black, point);
		}

		private AcPoint GetCurrentPosition(PrismType prismType, int i, int j, RectangleF chartArea, PixelRatio pixelRatios, BoomMeasures boomMeasures)
		{
			// X comes from the feed distance and Y from the deflection, both offset from the
			// chart's top-left corner; because GDI+ y grows downward, larger deflections plot
			// lower. Example: 265 px of height over a 30 mm scale gives about 8.83 px/mm, so a 10
			// mm deflection lands 88 px below the top.
			int deflectionAtIndexMillimeter = boomMeasures.GetDeflectionAtIndexMillimeter(i, j, prismType);
			double x = _measureData.MeasureInfo.RigDistances.FeedDistances[j];
			return new AcPoint
			{
				X = chartArea.Left + Convert.ToInt32(pixelRatios.HorizontalPerMillimeter * x),
				Y = chartArea.Top + Convert.ToInt32(pixelRatios.VerticalPerMillimeter * (double)deflectionAtIndexMillimeter)
			};
		}

		private void DrawInterpolatedLines(Graphics g, PrismType prismType, FeedMeasures feedMeasures, int i, RectangleF chartArea, PixelRatio pixelRatios, int markerSize)
		{
			// Seeded with default(AcPoint); DrawInterpolatedLine compares the previous point with
			// AcPoint.Origin to decide whether to draw a segment from it.
			AcPoint lastFeedPositionCurveFitted = default(AcPoint);
			for (int j = 0; j < feedMeasures.Count; j++)
			{
				AcPoint currentPosition = GetCurrentPosition(prismType, i, j, chartArea, pixelRatios, _measuresCurveFitted);
				lastFeedPositionCurveFitted = DrawInterpolatedLine(g, lastFeedPositionCurveFitted, markerSize, currentPosition);
			}
		}

		private AcPoint DrawInterpolatedLine(Graphics g, AcPoint lastFeedPositionCurveFitted, int markerSize, AcPoint currentPosition)
		{
			if (lastFeedPositionCurveFitted != AcPoint.Origin)
			{
				g.DrawLine(_grayPen, (PointF)lastFeedPositionCurveFitted, (PointF)currentPosition);
			}
			Point location = (Point)(currentPosition - new AcPoint(markerSize, markerSize, 0.0));
			Size size = new Size(markerSize * 2, markerSize * 2);
			Rectangle rect = new Rectangle(location, size);
			g.FillEllipse(Brushes.Gray, rect);
			// Returns the current point so the caller passes it back as the segment start on the
			// next call.
			lastFeedPositionCurveFitted = currentPosition;
			return lastFeedPositionCurveFitted;
		}

		private void DrawScaleMarkers(Graphics g, PixelRatio pixelRatios, RectangleF chartArea)
		{
			// One tick per 10 mm of deflection, starting at the top edge. The minimum in
			// GetLargestDeflection keeps the spacing positive, so the loop ends. With 265 px over
			// 30 mm the ticks fall about 88 px apart.
			float tickSpacing = (float)pixelRatios.VerticalPerMillimeter * 10f;
			float tickOffset = 0f;
			while (tickOffset < chartArea.Height)
			{
				// Ticks straddle the left axis, 2 px on each side at factor 1.
				float tickHalfLength = _sizeUpFactor * 2f;
				float tickStartX = chartArea.Left - tickHalfLength;
				float tickEndX = chartArea.Left + tickHalfLength;
				float tickY = chartArea.Top + tickOffset;
				g.DrawLine(_grayPen, tickStartX, tickY, tickEndX, tickY);
				tickOffset += tickSpacing;
			}
		}

		private PixelRatio GetPixelRatios(RectangleF chartArea, PrismType prismType)
		{
			double totalFeedDistance = GetTotalFeedDistance();
			int largestDeflection = GetLargestDeflection(prismType);
			// Both ratios map millimeters to pixels, so the largest deflection reaches the chart
			// bottom and the last feed distance reaches the right edge.
			float verticalPerMillimeter = chartArea.Height / (float)largestDeflection;
			double horizontalPerMillimeter = (double)chartArea.Width / totalFeedDistance;
			return new PixelRatio(verticalPerMillimeter, horizontalPerMillimeter);
		}

		private int GetLargestDeflection(PrismType prismType)
		{
			int largestDeflection = 0;
			if (_measures != null)
			{
				largestDeflection = _measures.GetLargestDeflectionMillimeter(prismType);
			}
			// Floors of 30 mm for boom and 100 mm otherwise stop small deflections from filling
			// the whole height and keep the divisor in GetPixelRatios above zero; a largest
			// measured value of 12 mm on a boom chart is scaled as 30.
			int minimumDeflection = ((prismType == PrismType.Boom) ? 30 : 100);
			if (largestDeflection < minimumDeflection)
			{
				largestDeflection = minimumDeflection;
			}
			return largestDeflection;
		}

		private double GetTotalFeedDistance()
		{
			double result = 0.0;
			if (_measureData.MeasureInfo != null && _measureData.MeasureInfo.RigDistances != null)
			{
				// The last feed distance is used as the full horizontal span, since
				// GetCurrentPosition places each feed at its own distance from the left edge;
				// without measure info or rig distances the result is 0.
				result = _measureData.MeasureInfo.RigDistances.FeedDistances[_measureData.MeasureInfo.RigDistances.FeedDistances.Count - 1];
			}
			return result;
		}

		/// <summary>
		/// Pair of pixels-per-millimeter factors, built by GetPixelRatios on each draw and not
		/// changed afterward.
		/// </summary>
		internal class PixelRatio
		{
			public double VerticalPerMillimeter { get; private set; }

			public double HorizontalPerMillimeter { get; private set; }

			public PixelRatio(double verticalPerMillimeter, double horizontalPerMillimeter)
			{
				VerticalPerMillimeter = verticalPerMillimeter;
				HorizontalPerMillimeter = horizontalPerMillimeter;
			}
		}
	}
}
