using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Shows a help image at its own size, or smaller if the screen is too small, scaled with the
    /// window.
    /// </summary>
    public class ImageViewer : Form
    {
        public ImageViewer(Bitmap image)
        {
            InitializeComponent();
            pictureBox.Image = image;

            // At most 90 % of the working area, so the title bar stays on screen.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            ClientSize = new Size(Math.Min(image.Width, workingArea.Width * 9 / 10),
                                  Math.Min(image.Height, workingArea.Height * 9 / 10));
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            pictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.BackColor = Color.White;
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.Location = new Point(0, 0);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(484, 361);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            // 
            // ImageViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 361);
            Controls.Add(pictureBox);
            MinimizeBox = false;
            Name = "ImageViewer";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.HELP;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
