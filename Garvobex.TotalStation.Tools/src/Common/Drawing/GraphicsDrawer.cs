/*
 * Draws lines, arcs, filled or outlined circles and labels onto the Graphics surface passed in at
 * construction, taking AcPoint and AcLine geometry. Line overloads fall back to a black pen and
 * funnel into a single pen-taking call, while arcs are first split into short straight segments.
 * Every text overload rounds its coordinates where needed and ends in the int-based DrawString,
 * which measures the text, places its rectangle around the anchor by alignment, optionally clears
 * a white background and then draws. GetSuitableTextAlignForDirectionInGuiSystem chooses an
 * alignment from a screen-space direction, for use with those text calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Garvobex.TotalStation.Tools.Common.Drawing;
using Atlas.Common.AcMath;
using Atlas.Common.AcMath.Calculators;

namespace Garvobex.TotalStation.Tools.Common.Drawing
{
    public class GraphicsDrawer : IGraphicsDrawer
    {
        private readonly Graphics _graphics;
        /// <summary>
        /// Used by every text overload without a Font parameter, unless the two-argument
        /// constructor replaces it.
        /// </summary>
        private readonly Font _defaultFont = new Font("MS Sans Serif", 8);

        public GraphicsDrawer(Graphics g)
        {
            this._graphics = g;
        }

        /// <summary>
        /// Chains to the first constructor so _graphics is set, then overrides the
        /// field-initialised default font.
        /// </summary>
        public GraphicsDrawer(Graphics g, Font defaultFont) : this(g)
        {
            this._defaultFont = defaultFont;
        }

        public void DrawLine(AcLine line)
        {
            this.DrawLine(Pens.Black, line.StartPoint, line.EndPoint);
        }

        public void DrawLine(AcPoint startPoint, AcPoint endPoint)
        {
            this.DrawLine(Pens.Black, startPoint, endPoint);
        }

        public void DrawLine(Pen pen, AcPoint startPoint, AcPoint endPoint)
        {
            this._graphics.DrawLine(pen, startPoint, endPoint);
        }

        public void DrawLineOrArc(Pen pen, AcLine line)
        {
            // Arcs are drawn as a polyline of ArcSplitter points joined pairwise, so n points give
            // n - 1 segments and fewer than two points draw nothing.
            if (line.IsArc)
            {
                ArcSplitter splitter = new ArcSplitter();
                double arcResolution = 0.005;
                List<AcPoint> geopoints = splitter.Split(line, arcResolution).Points;
                for (int i = 0; i < geopoints.Count - 1; i++)
                {
                    this._graphics.DrawLine(pen, geopoints[i], geopoints[i + 1]);
                }
            }
            else
            {
                this._graphics.DrawLine(pen, line.StartPoint, line.EndPoint);
            }
        }

        public void FillCircle(Brush brush, AcPoint centre, float radius)
        {
            // Converts centre and radius into a bounding box, e.g. centre (10, 20) and radius 5
            // give a 10 by 10 box at (5, 15).
            this._graphics.FillEllipse(brush, (float)centre.X - radius, (float)centre.Y - radius, radius * 2, radius * 2);
        }

        public void DrawCircle(Pen pen, AcPoint centre, float radius)
        {
            this._graphics.DrawEllipse(pen, (float)centre.X - radius, (float)centre.Y - radius, radius * 2, radius * 2);
        }

        public RectangleF DrawString(String text, AcPoint position, GraphicsTextAlign textAlign, Boolean fillWhiteBackground)
        {
            return this.DrawString(text, position.X, position.Y, textAlign, fillWhiteBackground, this._defaultFont);
        }

        public RectangleF DrawString(String text, double x, double y, GraphicsTextAlign textAlign, Boolean fillWhiteBackground)
        {
            // Math.Round uses banker's rounding by default (2.5 becomes 2, 3.5 becomes 4), and
            // Convert.ToInt32 throws OverflowException outside the int range.
            return this.DrawString(text, Convert.ToInt32(Math.Round(x)), Convert.ToInt32(Math.Round(y)), textAlign, fillWhiteBackground, this._defaultFont);
        }

        public RectangleF DrawString(String text, double x, double y, GraphicsTextAlign textAlign, Boolean fillWhiteBackground, Font font)
        {
            return this.DrawString(text, Convert.ToInt32(Math.Round(x)), Convert.ToInt32(Math.Round(y)), textAlign, fillWhiteBackground, font);
        }

        public RectangleF DrawString(String text, int x, int y, GraphicsTextAlign textAlign, Boolean fillWhiteBackground)
        {
            return this.DrawString(text, x, y, textAlign, fillWhiteBackground, this._defaultFont);
        }

        public RectangleF DrawString(String text, int x, int y, GraphicsTextAlign textAlign, Boolean fillWhiteBackground, Font font)
        {
            RectangleF textRect = this.GetTextRectangle(text, x, y, textAlign, font);
            // The white box is padded by one unit on each side and filled before the text, so the
            // text lands on top of it.
            if (fillWhiteBackground)
            {
                this._graphics.FillRectangle(Brushes.White, textRect.X - 1, textRect.Y - 1, textRect.Width + 2, textRect.Height + 2);
            }

            this._graphics.DrawString(text, font, Brushes.Black, textRect.X, textRect.Y);

            // Returns the unpadded measured rectangle, not the padded background area.
            return textRect;
        }

        public GraphicsTextAlign GetSuitableTextAlignForDirectionInGuiSystem(AcPoint direction)
        {
            // Negates Y to flip the vertical axis, so the angle is measured with Y pointing up
            // rather than down as on screen.
            AcPoint directionInMathSystem = new AcPoint(direction.X, -direction.Y);
            double directionDegrees = directionInMathSystem.GetAngleInXYplane().ToDegrees();
            directionDegrees = AcCalculations2D.AdjustAngleToZeroAnd359Degrees(directionDegrees);

            // Boundaries go to the next quadrant: exactly 90 gives TopLeft, 180 gives BottomLeft
            // and 270 gives BottomRight.
            if (directionDegrees < 90)
            {
                return GraphicsTextAlign.TopRight;
            }
            else if (directionDegrees < 180)
            {
                return GraphicsTextAlign.TopLeft;
            }
            else if (directionDegrees < 270)
            {
                return GraphicsTextAlign.BottomLeft;
            }
            else
            {
                return GraphicsTextAlign.BottomRight;
            }
        }

        public RectangleF GetTextRectangle(String text, int x, int y, GraphicsTextAlign textAlign)
        {
            return this.GetTextRectangle(text, x, y, textAlign, this._defaultFont);
        }

        private RectangleF GetTextRectangle(String text, int x, int y, GraphicsTextAlign textAlign, Font font)
        {
            SizeF textSize = this._graphics.MeasureString(text, font);

            float drawX = x;
            float drawY = y;
            // The alignment names the side of the anchor on which the text lies, e.g. anchor (100,
            // 50) with text 40 by 12 gives TopRight (100, 38), BottomLeft (60, 50), TopLeft (60,
            // 38) and BottomRight (100, 50).
            switch (textAlign)
            {
                case GraphicsTextAlign.TopRight:
                    drawY -= textSize.Height;
                    break;

                case GraphicsTextAlign.BottomLeft:
                    drawX -= textSize.Width;
                    break;

                case GraphicsTextAlign.TopLeft:
                    drawY -= textSize.Height;
                    drawX -= textSize.Width;
                    break;

                case GraphicsTextAlign.BottomRight:
                // BottomRight and any other value leave the anchor as the rectangle's top-left
                // corner.
                default:
                    // No adjustments
                    break;
            }

            return new RectangleF(drawX, drawY, textSize.Width, textSize.Height);
        }
    }
}
