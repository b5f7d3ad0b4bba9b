/*
 * A general prompt for one integer, with its title, label and starting text passed to the
 * constructor. Once the label text is set, the constructor widens the layout so the text box
 * clears the label and the OK button sits at the right edge. OnOkClick parses the trimmed text. If
 * it parses, the number goes into Value and the dialog closes with OK. Otherwise a message appears
 * and the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Forms
{
    /// <summary>
    /// Asks for one whole number. Value is 0 until OK is clicked with a valid integer.
    /// </summary>
    public class EnterValueForm : Form
    {
        public EnterValueForm(string title, string label, string initialText)
        {
            InitializeComponent();
            Text = title;
            labelValue.Text = label;
            textBoxValue.Text = initialText;
            // The text box starts right of the label, whose width depends on the text.
            textBoxValue.Left = Math.Max(textBoxValue.Left, labelValue.Right + 6);
            // Example: a label whose right edge is at x = 200 moves the text box from 152 to 206.
            // Its right edge becomes 306, and the client width grows from 264 to 318.
            ClientSize = new Size(Math.Max(ClientSize.Width, textBoxValue.Right + 12), ClientSize.Height);
            // With that width the button lands at 318 - 75 - 12 = 231. A short label keeps the
            // designer values of 152, 264 and 177.
            buttonOK.Left = ClientSize.Width - buttonOK.Width - 12;
        }

        public int Value { get; private set; }

        private void OnOkClick(object sender, EventArgs e)
        {
            int value;
            // This uses int.TryParse with its default integer style and the current culture, so
            // decimals such as "3.5" and values outside the int range are rejected.
            if (!int.TryParse(textBoxValue.Text.Trim(), out value))
            {
                MessageBox.Show(Resources.INVALID_NUMBER + ".");
                textBoxValue.Focus();
                return;
            }

            Value = value;
            DialogResult = DialogResult.OK;
        }

        #region Windows Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Label labelValue;
        private TextBox textBoxValue;
        private Button buttonOK;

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
            labelValue = new Label();
            textBoxValue = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelValue
            // 
            labelValue.AutoSize = true;
            labelValue.Location = new Point(12, 15);
            labelValue.Name = "labelValue";
            labelValue.Size = new Size(0, 13);
            labelValue.TabIndex = 0;
            // 
            // textBoxValue
            // 
            textBoxValue.Location = new Point(152, 12);
            textBoxValue.Name = "textBoxValue";
            textBoxValue.Size = new Size(100, 20);
            textBoxValue.TabIndex = 1;
            // 
            // buttonOK
            // 
            buttonOK.Location = new Point(177, 44);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(OnOkClick);
            // 
            // EnterValueForm
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(264, 79);
            Controls.Add(buttonOK);
            Controls.Add(textBoxValue);
            Controls.Add(labelValue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnterValueForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
