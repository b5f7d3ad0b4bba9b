/*
 * Draws a target board of hole deviations on a supplied Graphics surface. The centre is zero
 * deviation, and gray rings mark every 5 cm out to 20 cm. Each measure becomes a dot, or a short
 * line when it lies past the edge. DrawDeviationBoard resets the per-draw state, paints the
 * background, then draws the deviations and, optionally, the hole numbers. All labels, dots and
 * lines, plus four margins around the board, go into one busy-area list, which the label placement
 * checks so numbers avoid other marks and the board edges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Atlas.Common.AcMath;
using Atlas.Common.AcMath.Bounds;
using Atlas.Common.Mathematics.Geometry.Primitives;
using Atlas.Common.Utils;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Drawing;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    public class DeviationBoardDrawer
    {
        private Graphics _graphics;
        private Size _area;
        private MeasureData _measureData;
        private MeasureSeries _measureSeries;
        private GraphicsDrawer _graphicsDrawer;
        private float _pixelsPerMeter;
        private float _scaleFactor;
        private DeviationBoardMode _deviationBoardMode;

        private Pen _blackPen;
        private Pen _grayPen;
        private Pen _redPen;

        /// <summary>
        /// Occupied boxes in board pixels for the current draw. An entry with a HoleMeasure is that
        /// hole's dot or line; an entry with null is text or an outer margin and blocks every
        /// label.
        /// </summary>
        private List<BusyArea> _busyAreasList = new List<BusyArea>(); 

        public DeviationBoardDrawer(MeasureSeries measureSeries, Graphics graphics, Size area, MeasureData measureData)
        {
            _graphics = graphics;
            _area = area;
            _measureData = measureData;
            _measureSeries = measureSeries;
        }

        /// <summary>
        /// Rectangles reaching 10000 px past each edge make everything outside the board busy, so a
        /// label box that crosses a border counts as overlapping and gets moved.
        /// </summary>
        private void AddBusyAreasAroundDrawableArea()
        {
            BusyArea busyAreaLeft = new BusyArea();
            busyAreaLeft.Rectangle = new AcRectangle(-10000.0, -10000.0, 0, 10000.0);
            _busyAreasList.Add(busyAreaLeft);

            BusyArea busyAreaRight = new BusyArea();
            busyAreaRight.Rectangle = new AcRectangle(_area.Width, -10000.0, 10000.0, 10000.0);
            _busyAreasList.Add(busyAreaRight);

            BusyArea busyAreaTop = new BusyArea();
            busyAreaTop.Rectangle = new AcRectangle(-10000.0, -10000.0, 10000.0, 0.0);
            _busyAreasList.Add(busyAreaTop);

            BusyArea busyAreaBottom = new BusyArea();
            busyAreaBottom.Rectangle = new AcRectangle(-10000.0, _area.Height, 10000.0, 10000.0);
            _busyAreasList.Add(busyAreaBottom);
        }

        /// <summary>
        /// Order matters. InitClassVariables creates the GraphicsDrawer, pens and pixel scale that
        /// the later steps use, and hole numbers are placed last so they see every background
        /// label, dot and line. With null measure data or series, only the background is drawn.
        /// </summary>
        public void DrawDeviationBoard(bool showAll, bool showHoleNumber, DeviationBoardMode deviationBoardMode, float scaleFactor)
        {
            _deviationBoardMode = deviationBoardMode;
            _scaleFactor = scaleFactor;

            InitClassVariables();
            DrawStaticBackground();

            if (_measureData != null && _measureSeries != null)
            {
                DrawDeviations(showAll, showHoleNumber);

                if (showHoleNumber)
                {
                    DrawHoleNumbers();
                }
            }
        }

        private void InitClassVariables()
        {
            Font font = new Font("MS Sans Serif", 8 * _scaleFactor);
            _graphicsDrawer = new GraphicsDrawer(_graphics, font);

            // Cleared on each call so boxes from a previous draw do not push the new labels
            // around.
            _busyAreasList.Clear();
            AddBusyAreasAroundDrawableArea();

            // The width stands for 0.4 m (plus or minus 0.2 m from the centre), of which 90% is
            // used. A 400 px wide area gives 400 / 0.4 * 0.9 = 900 px per metre, so the 20 cm ring
            // has a radius of 180 px and stops 20 px short of each side.
            _pixelsPerMeter = _area.Width / 0.4f * 0.9f;

            _blackPen = new Pen(Color.Black, 1 * _scaleFactor);
            _grayPen = new Pen(Color.Gray, 1 * _scaleFactor);
            _redPen = new Pen(Color.Red, 3 * _scaleFactor);
        }

        /// <summary>
        /// Draws each selected measure either as a dot at its position or as a short line ending
        /// where the ray from the centre leaves the board. Each mark is recorded as a busy area
        /// tagged with its hole.
        /// </summary>
        private void DrawDeviations(bool showAll, bool showHoleNumber)
        {
            int deviationCircleRadius = Convert.ToInt32(Math.Round(3 * _scaleFactor));

            foreach (var holeMeasure in _measureSeries.HoleMeasures)
            {
                bool isLastMeasure = holeMeasure == _measureData.LastHoleMeasure;

                if (showAll || isLastMeasure)
                {
                    MeasureCoordinate measureCoordinateInGuiSystem = GetMeasureCoordinateInGuiSystem(holeMeasure);

                    if (measureCoordinateInGuiSystem.IsOutOfBounds)
                    {
                        AcPoint outOfBoundStartCoordinate = GetStartCoordinateOutOfBoundsLine(measureCoordinateInGuiSystem);
                        AcPoint outOfBoundEndCoordinate = measureCoordinateInGuiSystem.Coordinate;

                        // The thick red pen marks the last measure in any mode, whereas dots turn
                        // red only in Application mode.
                        Pen pen = isLastMeasure ? _redPen : _blackPen;
                        _graphics.DrawLine(pen, outOfBoundStartCoordinate, outOfBoundEndCoordinate);

                        BusyArea busyArea = new BusyArea();
                        busyArea.Rectangle = new AcRectangle(outOfBoundStartCoordinate, outOfBoundEndCoordinate);
                        busyArea.HoleMeasure = holeMeasure;
                        _busyAreasList.Add(busyArea);
                    }
                    else
                    {
                        Brush brush = _deviationBoardMode == DeviationBoardMode.Application && isLastMeasure ? Brushes.Red : Brushes.Blue;

                        // Corner-to-corner box with sides twice the radius around the point. For
                        // example, centre (200,150) with radius 3 spans 197 to 203 by 147 to 153.
                        AcRectangle ellipseRectangle = new AcRectangle(
                            measureCoordinateInGuiSystem.Coordinate.X - deviationCircleRadius, 
                            measureCoordinateInGuiSystem.Coordinate.Y - deviationCircleRadius,
                            measureCoordinateInGuiSystem.Coordinate.X + deviationCircleRadius,
                            measureCoordinateInGuiSystem.Coordinate.Y + deviationCircleRadius
                            );

                        _graphics.FillEllipse(brush, ellipseRectangle);
                        _graphics.DrawEllipse(_blackPen, ellipseRectangle);

                        BusyArea busyArea = new BusyArea();
                        busyArea.Rectangle = ellipseRectangle;
                        busyArea.HoleMeasure = holeMeasure;
                        _busyAreasList.Add(busyArea);
                    }
                }
            }
        }

        /// <summary>
        /// Steps back from the border point toward the centre by 10 px times the scale factor. At
        /// scale 1, a point (400,150) with direction (1,0) gives a start of (390,150).
        /// </summary>
        private AcPoint GetStartCoordinateOutOfBoundsLine(MeasureCoordinate measureCoordinate)
        {
            float outOfBoundsStartCoordinateLength = _scaleFactor * 10;
            AcPoint outOfBoundStartCoordinate = measureCoordinate.Coordinate - measureCoordinate.OutOfBoundsDirection.NormalizeToLength(outOfBoundsStartCoordinateLength);
            return outOfBoundStartCoordinate;
        }

        public class MeasureCoordinate
        {
            public AcPoint Coordinate { get; set; }
            public bool IsOutOfBounds { get; set; }
            public AcPoint OutOfBoundsDirection { get; set; }
        }

        /// <summary>
        /// Draws a ray from the board centre to the deviation in pixels and clips it to the board.
        /// The code takes a Some result as the deviation reaching past the border and keeps the ray
        /// end that is not the centre as the drawn point. A None result means the deviation lies
        /// inside.
        /// </summary>
        private MeasureCoordinate GetMeasureCoordinateInGuiSystem(HoleMeasure holeMeasure)
        {
            AcPoint originInGuiSystem = TransFormToGuiCoordinate(AcPoint.Origin);
            AcPoint coordinateInGuiSystem = TransFormToGuiCoordinate(holeMeasure.Deviation);

            AcLine measureLine = new AcLine(originInGuiSystem, coordinateInGuiSystem);
            AcRectangle drawingArea = new AcRectangle(new AcPoint(0, 0), _area.Width, _area.Height);

            // Clip-function is used to get a new line that is cut at the borders of the drawingArea
            return measureLine.ToLine2D()
                .Clip(drawingArea.ToRectangle())
                .Fold(
                    ifSome: l =>
                    {
                        AcPoint coordinate = AcPrimitiveConversions.ToAcPoint(new[] { l.Point1, l.Point2 }.Except(new[] { originInGuiSystem.ToPoint2D() }).First());

                        // The direction comes from the unclipped ray. It sets how far the line
                        // backs off and which side the label goes on, and it stays unset for
                        // points inside the board.
                        return new MeasureCoordinate()
                        {
                            Coordinate = coordinate,
                            IsOutOfBounds = true,
                            OutOfBoundsDirection = measureLine.DeltaLine.Normalize()
                        };
                    },
                    ifNone: () =>
                    {
                        return new MeasureCoordinate()
                        {
                            Coordinate = coordinateInGuiSystem
                        };
                    }
                    );
        }

        private void DrawHoleNumbers()
        {
            foreach (var holeMeasure in _measureSeries.HoleMeasures)
            {
                // Only holes whose dot or line was drawn have a busy area of their own.
                if (_busyAreasList.Any(busyArea => busyArea.HoleMeasure == holeMeasure))
                {
                    DrawHoleNumber(holeMeasure);
                }
            }
        }

        private void DrawHoleNumber(HoleMeasure holeMeasure)
        {
            MeasureCoordinate measureCoordinate = GetMeasureCoordinateInGuiSystem(holeMeasure);

            if (measureCoordinate.IsOutOfBounds)
            {
                DrawOutOfBoundText(holeMeasure, measureCoordinate);
            }
            else
            {
                DrawInsideBoundsText(holeMeasure, measureCoordinate);
            }
        }

        /// <summary>
        /// Places the number at the inner end of the line, aligned by GraphicsDrawer for the
        /// direction that points back to the centre. Busy areas are not checked here.
        /// </summary>
        private void DrawOutOfBoundText(HoleMeasure holeMeasure, MeasureCoordinate measureCoordinate)
        {
            var startCoordinateOutOfBoundsLine = GetStartCoordinateOutOfBoundsLine(measureCoordinate);
            AcPoint textDirectionInGuiSystem = measureCoordinate.OutOfBoundsDirection.Invert();

            var graphicsTextAlign = _graphicsDrawer.GetSuitableTextAlignForDirectionInGuiSystem(textDirectionInGuiSystem);

            DrawString(holeMeasure.HoleNumberString, startCoordinateOutOfBoundsLine, graphicsTextAlign, false);
        }

        /// <summary>
        /// Tries positions around the dot every 45 degrees, starting at 0 (right) and turning
        /// clockwise on screen because GUI Y grows downward. It uses the first position whose text
        /// box overlaps no busy area other than this hole's own mark. At 360 degrees, which is the
        /// 0 position again, it draws the label even if it overlaps.
        /// </summary>
        private void DrawInsideBoundsText(HoleMeasure holeMeasure, MeasureCoordinate measureCoordinate)
        {
            int degree = 0;

            while (true)
            {
                RectangleF textRectangle = _graphicsDrawer.GetTextRectangle(holeMeasure.HoleNumberString, 0, 0, GraphicsTextAlign.BottomRight);

                double radians = AcCalculations2D.ConvertToRadians(degree);
                AcPoint directionVector = new AcPoint(Math.Cos(radians), Math.Sin(radians));
                // Scaling keeps the offsets in pixels at scale 1: the tick runs from 4 to 7 px off
                // the centre, and the text anchor sits at 6 px.
                directionVector *= _scaleFactor; 

                AcPoint startCoordinate = measureCoordinate.Coordinate + directionVector * 4;
                AcPoint endCoordinate = measureCoordinate.Coordinate + directionVector * 7;
                AcPoint textPosition = measureCoordinate.Coordinate + directionVector * 6;

                textPosition.Y += 1;

                // Tested by degree rather than by X because Math.Cos at 90 and 270 degrees gives a
                // tiny nonzero value. At 270 that value is slightly negative and would hit the
                // left-side branch.
                if (degree == 90 || degree == 270)
                {
                    textPosition.X -= textRectangle.Width / 2;
                }
                else if (directionVector.X < 0)
                {
                    textPosition.X -= textRectangle.Width;
                }

                // At scale 1, a horizontal direction centres the text box vertically on the
                // anchor. Straight down puts the box top at the anchor, and straight up puts the
                // box bottom there, so the text grows away from the dot.
                textPosition.Y += -textRectangle.Height / 2 + directionVector.Y * textRectangle.Height / 2;

                AcRectangle textAreaRectangle = new AcRectangle(textPosition.X, textPosition.Y, textPosition.X + textRectangle.Width, textPosition.Y + textRectangle.Height);

                bool anyOverlap = false;

                foreach (var busyArea in _busyAreasList)
                {
                    if (busyArea.HoleMeasure != holeMeasure && AcCalculations2D.CheckIfRectanglesAreOverlapping(busyArea.Rectangle, textAreaRectangle))
                    {
                        anyOverlap = true;
                        break;
                    }
                }

                // Brute-force-algorithm to try to find a good position for the text.
                // Try to find a free area and break, if free area is found.
                // Wrap around to zero degree and break, if all angles are tried (even if text is over other areas).
                if (!anyOverlap || degree >= 360)
                {

                    // DrawString adds the label box to the busy list so later numbers avoid it;
                    // the tick line is not added.
                    DrawString(holeMeasure.HoleNumberString, textPosition, GraphicsTextAlign.BottomRight, false);

                    _graphicsDrawer.DrawLine(_blackPen, startCoordinate, endCoordinate);

                    break;
                }
                else
                {
                    degree += 45;
                }
            }
        }

        private void DrawStaticBackground()
        {
            _graphics.Clear(Color.White);

            AcPoint origoInGuiCoordinates = TransFormToGuiCoordinate(new AcPoint(0, 0, 0));

            // Draw circles for each 5cm
            for (float radiusInMeters = 0.05f; radiusInMeters < 0.2001; radiusInMeters += 0.05f)
            {
                // The 0.2001 limit keeps the 20 cm ring, since adding 0.05f four times in float
                // arithmetic may not land exactly on 0.2.
                _graphicsDrawer.DrawCircle(_grayPen, origoInGuiCoordinates, radiusInMeters * _pixelsPerMeter);
            }

            // Labels sit where the first three rings cross the positive X axis; the 20 cm ring has
            // none.
            DrawString("5", TransFormToGuiCoordinate(new AcPoint(0.05, 0, 0)), GraphicsTextAlign.BottomRight, false);
            DrawString("10", TransFormToGuiCoordinate(new AcPoint(0.10, 0, 0)), GraphicsTextAlign.BottomRight, false);
            DrawString("15cm", TransFormToGuiCoordinate(new AcPoint(0.15, 0, 0)), GraphicsTextAlign.BottomRight, false);

            // Draw angles
            DrawString("0°", new AcPoint(_area.Width - 2, _area.Height / 2), GraphicsTextAlign.TopLeft, false);
            // Angles run counter-clockwise from the right edge, matching positive Y pointing up in
            // the transform. These three labels get a white background so rings and axes do not
            // run through them.
            DrawString("90°", new AcPoint(_area.Width / 2 + 2, 2), GraphicsTextAlign.BottomRight, true);
            DrawString("180°", new AcPoint(2, _area.Height / 2), GraphicsTextAlign.TopRight, true);
            DrawString("270°", new AcPoint(_area.Width / 2 + 2, _area.Height - 2), GraphicsTextAlign.TopRight, true);

            // Draw lines
            AcPoint lineLeft = TransFormToGuiCoordinate(new AcPoint(-1.00, 0.0, 0.0));
            // One metre maps to 2.25 times the width from the centre, past the left and right
            // edges, so the horizontal axis crosses the whole board.
            AcPoint lineRight = TransFormToGuiCoordinate(new AcPoint(1.00, 0.0, 0.0));
            AcPoint lineUp = TransFormToGuiCoordinate(new AcPoint(0.0, 1.00, 0.0));
            AcPoint lineDown = TransFormToGuiCoordinate(new AcPoint(0.0, -1.00, 0.0));

            _graphicsDrawer.DrawLine(_grayPen, lineLeft, lineRight);
            _graphicsDrawer.DrawLine(_grayPen, lineUp, lineDown);

            // Draw border
            _graphics.DrawRectangle(_blackPen, 0, 0, _area.Width - 1, _area.Height - 1);
        }

        /// <summary>
        /// Records the drawn text box, grown by 1 px on each side, as a busy area with no hole, so
        /// it blocks every hole label.
        /// </summary>
        private void DrawString(string text, AcPoint position, GraphicsTextAlign textAlign, bool fillWhiteBackground)
        {
            
            RectangleF textRectangle = _graphicsDrawer.DrawString(text, position, textAlign, fillWhiteBackground);
            AcRectangle parkingRectangle = new AcRectangle(textRectangle.X - 1, textRectangle.Y - 1, textRectangle.Right + 1, textRectangle.Bottom + 1);

            BusyArea busyArea = new BusyArea();
            busyArea.HoleMeasure = null;
            busyArea.Rectangle = parkingRectangle;
            _busyAreasList.Add(busyArea);
        }

        /// <summary>
        /// Converts metres to board pixels with zero at the centre and Y flipped so positive Y
        /// points up; Z is dropped. For example, a 400 x 300 area at 900 px/m maps (0.1, 0.05) to X
        /// 90 + 200 = 290 and Y 150 - 45 = 105. Integer halves centre an odd 401 px width at 200.
        /// </summary>
        private AcPoint TransFormToGuiCoordinate(AcPoint deviation)
        {
            AcPoint guiCoordinate = new AcPoint()
            {
                X = deviation.X * _pixelsPerMeter + _area.Width / 2,
                Y = _area.Height / 2 - deviation.Y * _pixelsPerMeter,
            };

            return guiCoordinate;
        }

        class BusyArea
        {
            public AcRectangle Rectangle { get; set; }
            public HoleMeasure HoleMeasure { get; set; }
        }
    }
}
