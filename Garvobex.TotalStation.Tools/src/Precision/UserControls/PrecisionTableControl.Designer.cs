namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    partial class PrecisionTableControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewPrecision;
        private System.Windows.Forms.ColumnHeader columnHeaderHoleNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderDistance;
        private System.Windows.Forms.ColumnHeader columnHeaderAngle;
        private System.Windows.Forms.ColumnHeader columnHeaderRotation;
        private System.Windows.Forms.ColumnHeader columnHeaderComment;
        private System.Windows.Forms.ColumnHeader columnHeaderColor;
        private System.Windows.Forms.ColumnHeader columnHeaderDepth;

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
            this.listViewPrecision = new System.Windows.Forms.ListView();
            this.columnHeaderColor = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHoleNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDistance = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAngle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDepth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRotation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewPrecision
            // 
            this.listViewPrecision.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderColor,
            this.columnHeaderHoleNumber,
            this.columnHeaderDistance,
            this.columnHeaderAngle,
            this.columnHeaderDepth,
            this.columnHeaderRotation,
            this.columnHeaderComment});
            this.listViewPrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPrecision.FullRowSelect = true;
            this.listViewPrecision.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewPrecision.HideSelection = false;
            this.listViewPrecision.Location = new System.Drawing.Point(0, 0);
            this.listViewPrecision.MinimumSize = new System.Drawing.Size(150, 50);
            this.listViewPrecision.MultiSelect = false;
            this.listViewPrecision.Name = "listViewPrecision";
            this.listViewPrecision.Size = new System.Drawing.Size(232, 156);
            this.listViewPrecision.TabIndex = 0;
            this.listViewPrecision.UseCompatibleStateImageBehavior = false;
            this.listViewPrecision.View = System.Windows.Forms.View.Details;
            this.listViewPrecision.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // columnHeaderColor
            // 
            this.columnHeaderColor.Text = "";
            this.columnHeaderColor.Width = 20;
            // 
            // columnHeaderHoleNumber
            // 
            this.columnHeaderHoleNumber.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.HOLE_NO;
            // 
            // columnHeaderDistance
            // 
            this.columnHeaderDistance.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DISTANCE;
            // 
            // columnHeaderAngle
            // 
            this.columnHeaderAngle.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ANGLE;
            // 
            // columnHeaderDepth
            // 
            this.columnHeaderDepth.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.DEPTH;
            // 
            // columnHeaderRotation
            // 
            this.columnHeaderRotation.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ROTATION;
            // 
            // columnHeaderComment
            // 
            this.columnHeaderComment.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.COMMENT;
            this.columnHeaderComment.Width = 66;
            // 
            // PrecisionTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.listViewPrecision);
            this.Name = "PrecisionTableControl";
            this.Size = new System.Drawing.Size(232, 156);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
