namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    partial class PrecisionHoleListWithSelectedHoleControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PrecisionTableControl precisionTableControl;
        private SelectedMeasureControl selectedMeasureControl;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.precisionTableControl = new Garvobex.TotalStation.Tools.Precision.UserControls.PrecisionTableControl();
            this.selectedMeasureControl = new Garvobex.TotalStation.Tools.Precision.UserControls.SelectedMeasureControl();
            this.SuspendLayout();
            // 
            // precisionTableControl
            // 
            this.precisionTableControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.precisionTableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.precisionTableControl.Location = new System.Drawing.Point(0, 0);
            this.precisionTableControl.Name = "precisionTableControl";
            this.precisionTableControl.Size = new System.Drawing.Size(382, 176);
            this.precisionTableControl.TabIndex = 0;
            // 
            // selectedMeasureControl
            // 
            this.selectedMeasureControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.selectedMeasureControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.selectedMeasureControl.Location = new System.Drawing.Point(382, 0);
            this.selectedMeasureControl.Margin = new System.Windows.Forms.Padding(0);
            this.selectedMeasureControl.Name = "selectedMeasureControl";
            this.selectedMeasureControl.Size = new System.Drawing.Size(410, 176);
            this.selectedMeasureControl.TabIndex = 1;
            // 
            // PrecisionHoleListWithSelectedHoleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.precisionTableControl);
            this.Controls.Add(this.selectedMeasureControl);
            this.Name = "PrecisionHoleListWithSelectedHoleControl";
            this.Size = new System.Drawing.Size(792, 176);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
