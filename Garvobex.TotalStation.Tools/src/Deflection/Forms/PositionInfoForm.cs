/*
 * Shows a fixed-size, non-resizable dialog that displays only one picture loaded from the form's
 * embedded resources, with no logic beyond designer setup and disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    public class PositionInfoForm : Form
    {
        private IContainer components;
        private PictureBox pictureBox1;

        public PositionInfoForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PositionInfoForm));
            pictureBox1 = new PictureBox();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            //
            // pictureBox1
            //
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(9, 10);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(720, 444);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // PositionInfoForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(739, 463);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PositionInfoForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
