using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    /// <summary>
    /// The hole measures of the current series next to the editor for the selected one. Comment
    /// and rotation are written to the selected HoleMeasure on Apply, and Delete removes it from
    /// the series.
    /// </summary>
    public partial class PrecisionHoleListWithSelectedHoleControl : UserControl
    {
        private MeasureData _measureData;

        public PrecisionHoleListWithSelectedHoleControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once before use. The editor stays disabled until a row is selected.
        /// </summary>
        public void Initialize(MeasureData measureData)
        {
            _measureData = measureData;
            precisionTableControl.SetMeasureData(_measureData);
            precisionTableControl.SelectionChanged += OnSelectionChanged;
            selectedMeasureControl.ButtonApply.Click += OnApplyClick;
            selectedMeasureControl.DeleteMeasureButton.Click += OnDeleteMeasureClick;
            ShowSelectedHoleMeasure(precisionTableControl.SelectedHoleMeasure);
        }

        private void OnSelectionChanged(HoleMeasure selectedHoleMeasure)
        {
            ShowSelectedHoleMeasure(selectedHoleMeasure);
        }

        private void ShowSelectedHoleMeasure(HoleMeasure holeMeasure)
        {
            if (holeMeasure == null)
            {
                selectedMeasureControl.Clear();
                selectedMeasureControl.Enabled = false;
                return;
            }

            selectedMeasureControl.Comment = holeMeasure.Comment;
            selectedMeasureControl.SetRotation(holeMeasure.Rotation);
            selectedMeasureControl.Enabled = true;
        }

        private void OnApplyClick(object sender, EventArgs e)
        {
            var holeMeasure = precisionTableControl.SelectedHoleMeasure;
            if (holeMeasure == null)
            {
                MessageBox.Show(Resources.NO_MEASURE_SELECTED + ".");
                return;
            }

            // A blank rotation clears it. Text that is not an integer is reported by GetRotation,
            // which then also returns null.
            holeMeasure.Comment = selectedMeasureControl.Comment.Trim();
            holeMeasure.Rotation = selectedMeasureControl.GetRotation();
            // Rebuilds the list, which keeps the selected row, and repaints the other views.
            _measureData.FireChanged();
        }

        private void OnDeleteMeasureClick(object sender, EventArgs e)
        {
            if (!precisionTableControl.RowIsSelected)
            {
                MessageBox.Show(Resources.NO_MEASURE_SELECTED + ".");
                return;
            }

            // Unselecting raises SelectionChanged with null, which clears and disables the editor.
            precisionTableControl.DeleteSelectedMeasure();
        }
    }
}
