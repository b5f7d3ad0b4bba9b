namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls
{
    partial class PerformMeasureUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformMeasureUserControl));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.turnOnLaserPointer = new System.Windows.Forms.Button();
            this.turnOffLaserPointer = new System.Windows.Forms.Button();
            this.measureTitle = new System.Windows.Forms.Label();
            this.performStep = new System.Windows.Forms.Button();
            this.listViewMeasureData = new System.Windows.Forms.ListView();
            this.colStepDone = new System.Windows.Forms.ColumnHeader();
            this.colStepIndex = new System.Windows.Forms.ColumnHeader();
            this.colStepName = new System.Windows.Forms.ColumnHeader();
            this.colStepResult = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.currentStep = new System.Windows.Forms.Label();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.questionmark = new System.Windows.Forms.PictureBox();
            this.stepPicture = new System.Windows.Forms.PictureBox();
            this.stepLongDescription = new System.Windows.Forms.TextBox();
            this.missingCapabilitiesControl = new Garvobex.TotalStation.Tools.Common.UserControls.MissingCapabilitiesControl();
            this.mainPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.questionmark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainPanel.Controls.Add(this.groupBox1);
            this.mainPanel.Controls.Add(this.measureTitle);
            this.mainPanel.Controls.Add(this.performStep);
            this.mainPanel.Controls.Add(this.listViewMeasureData);
            this.mainPanel.Controls.Add(this.flowLayoutPanel1);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mainPanel.Size = new System.Drawing.Size(972, 610);
            this.mainPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.turnOnLaserPointer);
            this.groupBox1.Controls.Add(this.turnOffLaserPointer);
            this.groupBox1.Location = new System.Drawing.Point(497, 554);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(151, 50);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.LASER_POINTER;
            // 
            // turnOnLaserPointer
            // 
            this.turnOnLaserPointer.Location = new System.Drawing.Point(6, 19);
            this.turnOnLaserPointer.Name = "turnOnLaserPointer";
            this.turnOnLaserPointer.Size = new System.Drawing.Size(66, 25);
            this.turnOnLaserPointer.TabIndex = 0;
            this.turnOnLaserPointer.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.ON;
            this.turnOnLaserPointer.UseVisualStyleBackColor = true;
            this.turnOnLaserPointer.Click += new System.EventHandler(this.OnTurnOnLaserPointerClick);
            // 
            // turnOffLaserPointer
            // 
            this.turnOffLaserPointer.Location = new System.Drawing.Point(78, 19);
            this.turnOffLaserPointer.Name = "turnOffLaserPointer";
            this.turnOffLaserPointer.Size = new System.Drawing.Size(66, 25);
            this.turnOffLaserPointer.TabIndex = 1;
            this.turnOffLaserPointer.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.OFF;
            this.turnOffLaserPointer.UseVisualStyleBackColor = true;
            this.turnOffLaserPointer.Click += new System.EventHandler(this.OnTurnOffLaserPointerClick);
            // 
            // measureTitle
            // 
            this.measureTitle.AutoSize = true;
            this.measureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.measureTitle.Location = new System.Drawing.Point(3, 3);
            this.measureTitle.Margin = new System.Windows.Forms.Padding(0);
            this.measureTitle.Name = "measureTitle";
            this.measureTitle.Size = new System.Drawing.Size(354, 26);
            this.measureTitle.TabIndex = 37;
            this.measureTitle.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.NO_MEASURE_SELECTED;
            // 
            // performStep
            // 
            this.performStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.performStep.Enabled = false;
            this.performStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performStep.Location = new System.Drawing.Point(838, 573);
            this.performStep.Name = "performStep";
            this.performStep.Size = new System.Drawing.Size(127, 31);
            this.performStep.TabIndex = 0;
            this.performStep.Text = global::Garvobex.TotalStation.Tools.Properties.Resources.PERFORM_STEP;
            this.performStep.UseVisualStyleBackColor = true;
            this.performStep.Click += new System.EventHandler(this.OnPerformStepClick);
            // 
            // listViewMeasureData
            // 
            this.listViewMeasureData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMeasureData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStepDone,
            this.colStepIndex,
            this.colStepName,
            this.colStepResult});
            this.listViewMeasureData.FullRowSelect = true;
            this.listViewMeasureData.Location = new System.Drawing.Point(6, 32);
            this.listViewMeasureData.MultiSelect = false;
            this.listViewMeasureData.Name = "listViewMeasureData";
            this.listViewMeasureData.Size = new System.Drawing.Size(486, 572);
            this.listViewMeasureData.SmallImageList = this.imageList;
            this.listViewMeasureData.TabIndex = 2;
            this.listViewMeasureData.UseCompatibleStateImageBehavior = false;
            this.listViewMeasureData.View = System.Windows.Forms.View.Details;
            this.listViewMeasureData.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged);
            // 
            // colStepDone
            // 
            this.colStepDone.Text = "";
            this.colStepDone.Width = 30;
            // 
            // colStepIndex
            // 
            this.colStepIndex.Text = "";
            this.colStepIndex.Width = 30;
            // 
            // colStepName
            // 
            this.colStepName.Text = "Step";
            this.colStepName.Width = 180;
            // 
            // colStepResult
            // 
            this.colStepResult.Text = "Result";
            this.colStepResult.Width = 222;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "check3.png");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.currentStep);
            this.flowLayoutPanel1.Controls.Add(this.imagePanel);
            this.flowLayoutPanel1.Controls.Add(this.stepLongDescription);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(494, 32);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(477, 500);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayoutChanged);
            // 
            // currentStep
            // 
            this.currentStep.AutoSize = true;
            this.currentStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentStep.Location = new System.Drawing.Point(0, 0);
            this.currentStep.Margin = new System.Windows.Forms.Padding(0);
            this.currentStep.Name = "currentStep";
            this.currentStep.Size = new System.Drawing.Size(134, 24);
            this.currentStep.TabIndex = 29;
            this.currentStep.Text = "No Active Step";
            // 
            // imagePanel
            // 
            this.imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.imagePanel.Controls.Add(this.questionmark);
            this.imagePanel.Controls.Add(this.stepPicture);
            this.imagePanel.Location = new System.Drawing.Point(3, 27);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(470, 353);
            this.imagePanel.TabIndex = 0;
            // 
            // questionmark
            // 
            this.questionmark.BackColor = System.Drawing.Color.Transparent;
            this.questionmark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.questionmark.Image = global::Garvobex.TotalStation.Tools.Properties.Resources.questionmark;
            this.questionmark.Location = new System.Drawing.Point(431, 314);
            this.questionmark.Name = "questionmark";
            this.questionmark.Size = new System.Drawing.Size(34, 34);
            this.questionmark.TabIndex = 46;
            this.questionmark.TabStop = false;
            this.questionmark.Click += new System.EventHandler(this.OnQuestionMarkClicked);
            // 
            // stepPicture
            // 
            this.stepPicture.BackColor = System.Drawing.SystemColors.Control;
            this.stepPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stepPicture.Location = new System.Drawing.Point(0, 0);
            this.stepPicture.Margin = new System.Windows.Forms.Padding(0);
            this.stepPicture.Name = "stepPicture";
            this.stepPicture.Size = new System.Drawing.Size(470, 353);
            this.stepPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.stepPicture.TabIndex = 32;
            this.stepPicture.TabStop = false;
            // 
            // stepLongDescription
            // 
            this.stepLongDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.stepLongDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepLongDescription.Location = new System.Drawing.Point(3, 386);
            this.stepLongDescription.Multiline = true;
            this.stepLongDescription.Name = "stepLongDescription";
            this.stepLongDescription.ReadOnly = true;
            this.stepLongDescription.Size = new System.Drawing.Size(470, 111);
            this.stepLongDescription.TabIndex = 1;
            this.stepLongDescription.TabStop = false;
            this.stepLongDescription.Text = "Description";
            this.stepLongDescription.Move += new System.EventHandler(this.OnDescriptionMove);
            // 
            // missingCapabilitiesControl
            // 
            this.missingCapabilitiesControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.missingCapabilitiesControl.Location = new System.Drawing.Point(136, 224);
            this.missingCapabilitiesControl.Name = "missingCapabilitiesControl";
            this.missingCapabilitiesControl.Size = new System.Drawing.Size(700, 162);
            this.missingCapabilitiesControl.TabIndex = 37;
            this.missingCapabilitiesControl.Visible = false;
            // 
            // PerformMeasureUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.missingCapabilitiesControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PerformMeasureUserControl";
            this.Size = new System.Drawing.Size(972, 610);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.imagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.questionmark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button performStep;
        private System.Windows.Forms.Label measureTitle;
        private System.Windows.Forms.ListView listViewMeasureData;
        private System.Windows.Forms.ColumnHeader colStepIndex;
        private System.Windows.Forms.ColumnHeader colStepName;
        private System.Windows.Forms.ColumnHeader colStepResult;
        private Common.UserControls.MissingCapabilitiesControl missingCapabilitiesControl;
        private System.Windows.Forms.Label currentStep;
        private System.Windows.Forms.PictureBox stepPicture;
        private System.Windows.Forms.ColumnHeader colStepDone;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button turnOnLaserPointer;
        private System.Windows.Forms.Button turnOffLaserPointer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.TextBox stepLongDescription;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox questionmark;
    }
}
