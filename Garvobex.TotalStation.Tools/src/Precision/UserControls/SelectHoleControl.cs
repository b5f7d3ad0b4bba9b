/*
 * Lets the user pick a drill-plan hole by number during deviation measurement. SetMeasureData must
 * run before use: it stores the shared MeasureData, subscribes to its Changed event and enables
 * the text box and button only while State is DeviationMeasure. Pressing Enter in the box or
 * clicking the button both run ChooseHole, which writes SelectedHoleNumber back and raises Changed
 * so every listener, this control included, refreshes.
 */
using System;
using System.Windows.Forms;

using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Common;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    public partial class SelectHoleControl : UserControl
    {
        private MeasureData _measureData;

        public SelectHoleControl()
        {
            InitializeComponent();
        }

        public void SetMeasureData(MeasureData measureData)
        {
            this._measureData = measureData;
            this._measureData.Changed += MeasureDataChanged;

            SetControlsEnabled();
        }

        private void MeasureDataChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        private void SetControlsEnabled()
        {
            textBoxHoleNumber.Enabled = _measureData.State == PrecisionState.DeviationMeasure;
            buttonChooseHole.Enabled = _measureData.State == PrecisionState.DeviationMeasure;
        }

        private void buttonChooseHole_Click(object sender, EventArgs e)
        {
            ChooseHole();
        }

        private void textBoxHoleNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ChooseHole();
                // Marking the key handled stops the carriage return from being processed further
                // by the text box.
                e.Handled = true;
            }
        }

        private void ChooseHole()
        {
            string holeNumberString = textBoxHoleNumber.Text.Trim();

            int holeNumber = 0;
            // Surrounding spaces are trimmed first, so " 12 " parses as 12. Text such as "12a" or
            // an empty box shows a message and leaves the selection unchanged.
            if (!int.TryParse(holeNumberString, out holeNumber))
            {
                MessageBox.Show(Properties.Resources.HOLE_NUMBER_MUST_BE_A_VALID_INTEGER + ".");
                return;
            }

            DrillPlanHole hole = _measureData.MeasureInfo.DrillPlan.Holes.GetHoleByHoleNumber(holeNumber);
            if (hole == null)
            {
                MessageBox.Show(Properties.Resources.HOLE_NUMBER_DOES_NOT_EXISTS + ".");
                return;
            }

            // Only a number that exists in the drill plan reaches this point.
            _measureData.SelectedHoleNumber = holeNumber;
            _measureData.FireChanged();
        }
    }
}
