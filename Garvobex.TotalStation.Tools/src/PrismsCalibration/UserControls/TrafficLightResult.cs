/*
 * Draws a three-lamp traffic light over a fixed 116 by 253 background, coloring only the lamp
 * matching State and graying the other two. Lamp size and centres are computed once, when Load
 * fires, from the control height, and setting State repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls
{
    public partial class TrafficLightResult : UserControl
    {
        public TrafficLightResult()
        {
            InitializeComponent();
            Load += OnControlLoaded;
        }

        /// <summary>
        /// Zero until Load runs CaluculateDistances, so earlier paints draw zero-size lamps.
        /// </summary>
        private int _diameter;
        private int _redHeightPosition;
        private int _yellowHeightPosition;
        private int _greenHeightPosition;
        private TrafficLightStateEnum _state;

        public TrafficLightStateEnum State
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
                Invalidate();
            }
        }

        private void OnControlLoaded(object sender, EventArgs e)
        {
            CaluculateDistances();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawCircle(e.Graphics, GetBrush(Brushes.Red, TrafficLightStateEnum.Red), _redHeightPosition);
            DrawCircle(e.Graphics, GetBrush(Brushes.Yellow, TrafficLightStateEnum.Yellow), _yellowHeightPosition);
            DrawCircle(e.Graphics, GetBrush(Brushes.Lime, TrafficLightStateEnum.Green), _greenHeightPosition);
        }

        private Brush GetBrush(Brush brush, TrafficLightStateEnum state)
        {
            // Every lamp whose state differs from State is drawn gray.
            if (state != _state)
            {
                return Brushes.Gray;
            }

            return brush;
        }

        private void DrawCircle(Graphics graphics, Brush brush, int centerY)
        {
            int radius = _diameter / 2;
            // Lamps are centred across the width: at 116 wide and diameter 66, x = 58 - 33 = 25.
            int x = (Width / 2) - radius;
            int y = centerY - radius;
            graphics.FillEllipse(brush,
                x,
                y,
                _diameter,
                _diameter);
        }

        private void CaluculateDistances()
        {
            // Height is cut into twentieths: at 253 the unit is 12 by integer division, the
            // diameter 72 - 6 = 66, and the centres 54, 126 and 198, leaving a 6-pixel gap between
            // lamps.
            int sixdivider = Height / 20;
            _diameter = sixdivider * 6 - (sixdivider / 2);
            _redHeightPosition = (int)(sixdivider * 4.5);
            _yellowHeightPosition = (int)(sixdivider * 10.5);
            _greenHeightPosition = (int)(sixdivider * 16.5);
        }
    }
}
