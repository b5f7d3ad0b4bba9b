/*
 * A Windows Forms control that draws a horizontal separator line, optionally preceded by its Text
 * in a fixed blue brush. Its height is forced on every resize: 1 pixel when Text is empty,
 * otherwise the font height plus 2. Text changes rerun that sizing and repaint the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.UserControls.Controls
{
    public class LineDelimiter : Control
    {
        private IContainer components;

        public LineDelimiter()
        {
            InitializeComponent();
            Resize += LineDelimiter_Resize;

            // The brush is static, so the first instance creates it and every later instance
            // reuses it.
            if (_textBrush == null)
            {
                var testBox = new GroupBox();
                _textBrush = new SolidBrush(Color.FromArgb(0, 70, 213));
            }
        }
        private static Brush _textBrush;

        private float CalcHeight()
        {
            if (Text == "")
            {
                return 1;
            }
            return Font.Height + 2;
        }

        private void LineDelimiter_Resize(object sender, EventArgs e)
        {
            // Unhooking before setting Height stops that assignment from re-entering this handler
            // through another Resize event.
            Resize -= LineDelimiter_Resize;
            Height = Convert.ToInt32(CalcHeight());
            Resize += LineDelimiter_Resize;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var startX = 0.0F;
            var lineY = 0.0F;

            if (Text != "")
            {
                var sizef = e.Graphics.MeasureString(Text, Font);
                // Centres the line on the text row; for example, a Font.Height of 13 gives a
                // height of 15 and a lineY of 7.5.
                lineY = CalcHeight() / 2F;
                startX = sizef.Width * (0.93F) + 5; //0.93 is dependent on a tab-character. Adding 5 to ensure the text always has space before the line
                e.Graphics.DrawString(Text, Font, _textBrush, 0,0);
            }
            // With empty text the line runs from x 0 at y 0 across the full width, which fills the
            // 1-pixel height.
            e.Graphics.DrawLine(SystemPens.ControlDark, startX, lineY, Width, lineY);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Reapplies the text-dependent height, because a new text can switch between the
            // 1-pixel and font-based heights.
            LineDelimiter_Resize(this, new EventArgs());
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
