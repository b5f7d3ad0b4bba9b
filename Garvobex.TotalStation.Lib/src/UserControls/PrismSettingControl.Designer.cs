namespace Garvobex.TotalStation.Lib.UserControls
{
    partial class PrismSettingControl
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
            this.labelDescription = new System.Windows.Forms.Label();
            this.comboBoxPrismType = new System.Windows.Forms.ComboBox();
            this.textBoxConstant = new System.Windows.Forms.TextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(0, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(0, 13);
            this.labelDescription.TabIndex = 0;
            // 
            // comboBoxPrismType
            // 
            this.comboBoxPrismType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPrismType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrismType.FormattingEnabled = true;
            this.comboBoxPrismType.Location = new System.Drawing.Point(0, 16);
            this.comboBoxPrismType.Name = "comboBoxPrismType";
            this.comboBoxPrismType.Size = new System.Drawing.Size(192, 21);
            this.comboBoxPrismType.TabIndex = 1;
            this.comboBoxPrismType.SelectedIndexChanged += new System.EventHandler(this.OnPrismTypeSelectedIndexChanged);
            // 
            // textBoxConstant
            // 
            this.textBoxConstant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxConstant.Location = new System.Drawing.Point(198, 16);
            this.textBoxConstant.Name = "textBoxConstant";
            this.textBoxConstant.Size = new System.Drawing.Size(74, 20);
            this.textBoxConstant.TabIndex = 2;
            this.textBoxConstant.Validating += new System.ComponentModel.CancelEventHandler(this.OnConstantValidating);
            // 
            // labelUnit
            // 
            this.labelUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(276, 19);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(23, 13);
            this.labelUnit.TabIndex = 3;
            this.labelUnit.Text = "mm";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // PrismSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.textBoxConstant);
            this.Controls.Add(this.comboBoxPrismType);
            this.Controls.Add(this.labelDescription);
            this.Name = "PrismSettingControl";
            this.Size = new System.Drawing.Size(302, 39);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ComboBox comboBoxPrismType;
        private System.Windows.Forms.TextBox textBoxConstant;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
