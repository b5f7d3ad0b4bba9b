using System;
using System.Globalization;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    /// <summary>
    /// Asks for the largest distance and the number of measures of an evenly spaced distance
    /// list. Result is never null; Success is false unless the dialog was closed with OK.
    /// </summary>
    public partial class CreateAllDistancesDialog : Form
    {
        public CreateAllDistancesDialog()
        {
            InitializeComponent();
            Result = new CreateAllDialogResult();
            DialogResult = DialogResult.Cancel;
        }

        public string Title
        {
            set { Text = value; }
        }

        public string MaximumValueText
        {
            set { labelMaximumValue.Text = value; }
        }

        public CreateAllDialogResult Result { get; private set; }

        private void OnOkClick(object sender, EventArgs e)
        {
            // A comma is accepted as decimal separator as well, as in the distance lists. The
            // largest distance must be above 0.
            double maximumValue;
            var text = textBoxMaximumValue.Text.Trim().Replace(',', '.');
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out maximumValue) || maximumValue <= 0)
            {
                MessageBox.Show(Resources.INVALID_NUMBER + ".");
                textBoxMaximumValue.Focus();
                return;
            }

            Result = new CreateAllDialogResult
            {
                Success = true,
                MaximumValue = maximumValue,
                NumberOfMeasures = (int)numericUpDownNumberOfMeasures.Value
            };
            DialogResult = DialogResult.OK;
        }
    }
}
