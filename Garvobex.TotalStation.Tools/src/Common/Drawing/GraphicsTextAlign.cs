/*
 * Corner choices that the IGraphicsDrawer text methods take to place a string relative to the
 * position they are given.
 */
namespace Garvobex.TotalStation.Tools.Common.Drawing
{
    public enum GraphicsTextAlign
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
