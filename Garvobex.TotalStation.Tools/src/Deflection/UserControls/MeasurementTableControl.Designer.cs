namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    partial class MeasurementTableControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.listViewTable = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            //
            // listViewTable
            //
            this.listViewTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTable.Location = new System.Drawing.Point(0, 0);
            this.listViewTable.Name = "listViewTable";
            this.listViewTable.Size = new System.Drawing.Size(444, 300);
            this.listViewTable.TabIndex = 0;
            this.listViewTable.UseCompatibleStateImageBehavior = false;
            this.listViewTable.View = System.Windows.Forms.View.Details;
            //
            // MeasurementTableControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewTable);
            this.Name = "MeasurementTableControl";
            this.Size = new System.Drawing.Size(444, 300);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ListView listViewTable;
    }
}
