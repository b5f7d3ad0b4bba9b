/*
 * Drawing abstraction for GUI code. It draws lines, arcs and circles from AcPoint or AcLine values
 * and places text at AcPoint, double or int coordinates with a corner alignment.
 */
using Atlas.Common.AcMath;
using System.Drawing;

namespace Garvobex.TotalStation.Tools.Common.Drawing
{
    /// <summary>
    /// Interface for drawing in GUIs
    /// </summary>
    public interface IGraphicsDrawer
    {
        void DrawLine(AcLine line);
        void DrawLine(AcPoint startPoint, AcPoint endPoint);
        void DrawLine(Pen pen, AcPoint startPoint, AcPoint endPoint);
        /// <summary>
        /// Takes an AcLine that may describe either a straight segment or an arc.
        /// </summary>
        void DrawLineOrArc(Pen pen, AcLine line);
        void FillCircle(Brush brush, AcPoint centre, float radius);
        void DrawCircle(Pen pen, AcPoint centre, float radius);
        /// <summary>
        /// Returns the rectangle the text covers, so callers can place further items; the flag asks
        /// for a white fill behind the text.
        /// </summary>
        RectangleF DrawString(string text, AcPoint position, GraphicsTextAlign textAlign, bool fillWhiteBackground);
        RectangleF DrawString(string text, double x, double y, GraphicsTextAlign textAlign, bool fillWhiteBackground);
        RectangleF DrawString(string text, double x, double y, GraphicsTextAlign textAlign, bool fillWhiteBackground, Font font);
        RectangleF DrawString(string text, int x, int y, GraphicsTextAlign textAlign, bool fillWhiteBackground);
        RectangleF DrawString(string text, int x, int y, GraphicsTextAlign textAlign, bool fillWhiteBackground, Font font);
        /// <summary>
        /// Picks a text corner alignment from a direction vector given in GUI coordinates.
        /// </summary>
        GraphicsTextAlign GetSuitableTextAlignForDirectionInGuiSystem(AcPoint direction);
        RectangleF GetTextRectangle(string text, int x, int y, GraphicsTextAlign textAlign);
    }
}
