/*
 * Draws a translucent red circle of width 3.5 on a PictureBox by hooking its Paint event; the
 * owner sets Location as the centre and Diameter, then toggles IsSelectionVisible.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls
{
    public class SelectionDrawer
    {
        private const float PenWidth = 3.5f;
        private readonly Pen _pen;

        public bool IsSelectionVisible { get; set; }
        public Point Location { get; set; }
        public int Diameter { get; set; }

        public SelectionDrawer(PictureBox pictureBox)
        {
            IsSelectionVisible = false;
            _pen = new Pen(Color.FromArgb(131, 0xFF, 0x00, 0x00), PenWidth);
            pictureBox.Paint += OnPaint;
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (!IsSelectionVisible)
                return;

            // Location is the centre, so the box starts a radius up and left: diameter 40 at (100,
            // 60) gives box (80, 40, 40, 40).
            var radius = Diameter / 2;
            e.Graphics.DrawEllipse(_pen, Location.X - radius, Location.Y - radius, Diameter, Diameter);
        }
    }
}
