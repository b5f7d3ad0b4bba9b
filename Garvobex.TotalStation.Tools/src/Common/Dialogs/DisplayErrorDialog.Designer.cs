namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    partial class DisplayErrorDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pictureBoxError = new System.Windows.Forms.PictureBox();
            this.labelGeneralMessage = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelErrorMessage = new System.Windows.Forms.Label();
            this.labelReturnCode = new System.Windows.Forms.Label();
            this.buttonDetails = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxError
            // 
            this.pictureBoxError.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxError.Name = "pictureBoxError";
            this.pictureBoxError.Size = new System.Drawing.Size(34, 34);
            this.pictureBoxError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxError.TabIndex = 0;
            this.pictureBoxError.TabStop = false;
            // 
            // labelGeneralMessage
            // 
            this.labelGeneralMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneralMessage.Location = new System.Drawing.Point(52, 12);
            this.labelGeneralMessage.Name = "labelGeneralMessage";
            this.labelGeneralMessage.Size = new System.Drawing.Size(475, 20);
            this.labelGeneralMessage.TabIndex = 1;
            this.labelGeneralMessage.Text = "<General Message>";
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(52, 36);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(475, 40);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Text = "<Info>";
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.Location = new System.Drawing.Point(52, 80);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new System.Drawing.Size(475, 40);
            this.labelErrorMessage.TabIndex = 3;
            this.labelErrorMessage.Text = "<Error message>";
            // 
            // labelReturnCode
            // 
            this.labelReturnCode.Location = new System.Drawing.Point(52, 124);
            this.labelReturnCode.Name = "labelReturnCode";
            this.labelReturnCode.Size = new System.Drawing.Size(475, 20);
            this.labelReturnCode.TabIndex = 4;
            this.labelReturnCode.Text = "<Return code>";
            // 
            // buttonDetails
            // 
            this.buttonDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDetails.Location = new System.Drawing.Point(12, 153);
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.Size = new System.Drawing.Size(103, 23);
            this.buttonDetails.TabIndex = 5;
            this.buttonDetails.Text = "Details";
            this.buttonDetails.UseVisualStyleBackColor = true;
            this.buttonDetails.Click += new System.EventHandler(this.OnDetailsClick);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(424, 153);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(103, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // textBoxDetails
            // 
            this.textBoxDetails.Location = new System.Drawing.Point(12, 182);
            this.textBoxDetails.Multiline = true;
            this.textBoxDetails.Name = "textBoxDetails";
            this.textBoxDetails.ReadOnly = true;
            this.textBoxDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDetails.Size = new System.Drawing.Size(515, 200);
            this.textBoxDetails.TabIndex = 7;
            this.textBoxDetails.WordWrap = false;
            // 
            // DisplayErrorDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(539, 394);
            this.Controls.Add(this.textBoxDetails);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDetails);
            this.Controls.Add(this.labelReturnCode);
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelGeneralMessage);
            this.Controls.Add(this.pictureBoxError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayErrorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxError;
        private System.Windows.Forms.Label labelGeneralMessage;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelErrorMessage;
        private System.Windows.Forms.Label labelReturnCode;
        private System.Windows.Forms.Button buttonDetails;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxDetails;
    }
}
