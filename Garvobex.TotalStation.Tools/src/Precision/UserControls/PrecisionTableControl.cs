/*
 * Shows the hole measures of the current measure series as rows in a details list view and reports
 * the selected measure to subscribers of SelectionChanged. SetMeasureData stores the model and
 * subscribes to its Changed event, so each change rebuilds every row and then restores the
 * selected row by position. The selected measure is found again by matching the hole-number text
 * in the second column, and the first match wins if numbers repeat. SetMeasureData has to run
 * before the selection and delete members are used, since they read the stored model.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    public partial class PrecisionTableControl : UserControl
    {
        private readonly Font _boldFont;
        private MeasureData _measureData;

        public event SelectionChangedDelegate SelectionChanged;

        public PrecisionTableControl()
        {
            InitializeComponent();
            // Built once from the list's own font and applied to the row of the last measure
            // during each rebuild.
            _boldFont = new Font(listViewPrecision.Font.FontFamily, listViewPrecision.Font.Size, FontStyle.Bold);
        }

        public bool RowIsSelected => listViewPrecision.SelectedItems.Count > 0;

        public HoleMeasure SelectedHoleMeasure
        {
            get
            {
                if (listViewPrecision.SelectedItems.Count > 0)
                {
                    // SubItems[0] is the item's own, empty colour cell, so index 1 is the hole
                    // number, matching the column order colour, hole number, distance, angle,
                    // depth, rotation, comment.
                    var holeNumberOfFirstSelectedListItem = listViewPrecision.SelectedItems[0].SubItems[1].Text;
                    // Returns null when no measure in the current series has that hole number.
                    return _measureData.CurrentMeasureSeries.HoleMeasures.FirstOrDefault(x => x.HoleNumberString == holeNumberOfFirstSelectedListItem);
                }

                return null;
            }
        }
        
        public void SetMeasureData(MeasureData measureData)
        {
            _measureData = measureData;
            _measureData.Changed += OnMeasureDataChanged;
            BindPrecisionListView();
        }

        private void OnMeasureDataChanged(object sender, EventArgs e)
        {
            BindPrecisionListView();
        }

        private void BindPrecisionListView()
        {
            listViewPrecision.BeginUpdate();
            // Read before Clear, because clearing the items drops the selection; it is restored by
            // position, so if rows shift the same index may now point at another measure.
            var savedIndex = GetSelectedIndex();
            listViewPrecision.Items.Clear();
            if (_measureData.CurrentMeasureSeries != null)
            {
                foreach (var holeMeasure in _measureData.CurrentMeasureSeries.HoleMeasures)
                {
                    // With UseItemStyleForSubItems off, this back colour fills only the first,
                    // empty cell, leaving the text cells in the default style.
                    var colorInCell = holeMeasure == _measureData.LastHoleMeasure ? Color.Red : Color.Blue;
                    var item = new ListViewItem();
                    listViewPrecision.Items.Add(item);
                    item.UseItemStyleForSubItems = false;
                    item.BackColor = colorInCell;
                    item.SubItems.Add(holeMeasure.HoleNumberString);
                    item.SubItems.Add(holeMeasure.DistanceInCmRounded.ToString());
                    item.SubItems.Add(holeMeasure.AngleInDegreesRounded.ToString());
                    // The depth column shows the model's deviation in centimetres for the measured
                    // depth, not the raw depth.
                    item.SubItems.Add(_measureData.GetDepthDeviationInCentimeter(holeMeasure.MeasuredDepth).ToString());
                    item.SubItems.Add(holeMeasure.Rotation.ToString());
                    item.SubItems.Add(holeMeasure.Comment);
                    if (holeMeasure == _measureData.LastHoleMeasure)
                    {
                        item.Font = _boldFont;
                        // Rows are added in HoleMeasures order, so the list index equals the row
                        // index and the row just added exists.
                        listViewPrecision.EnsureVisible(_measureData.CurrentMeasureSeries.HoleMeasures.IndexOf(holeMeasure));
                    }
                }
            }

            // Selecting the restored row raises SelectedIndexChanged, so subscribers are notified
            // during a rebuild.
            SelectSavedIndex(savedIndex);
            listViewPrecision.EndUpdate();
        }

        private void SelectSavedIndex(int selectedIndex)
        {
            // A saved index past the new row count, such as 5 after the list shrank to 3 rows,
            // selects nothing.
            if (selectedIndex > -1 && selectedIndex < listViewPrecision.Items.Count)
            {
                listViewPrecision.Items[selectedIndex].Selected = true;
            }
        }

        private int GetSelectedIndex()
        {
            // -1 means no selection; MultiSelect is off, so at most one index is read.
            var savedIndex = -1;
            if (listViewPrecision.SelectedIndices.Count > 0)
            {
                savedIndex = listViewPrecision.SelectedIndices[0];
            }

            return savedIndex;
        }

        public delegate void SelectionChangedDelegate(HoleMeasure selectedHoleMeasure);

        public void OnSelectionChanged()
        {
            // Passes null when no row is selected.
            SelectionChanged?.Invoke(SelectedHoleMeasure);
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelectionChanged();
        }

        public void UnSelectAllItemsInList()
        {
            foreach (ListViewItem item in listViewPrecision.Items)
            {
                // Each deselection raises SelectedIndexChanged, so subscribers get null.
                item.Selected = false;
            }
        }

        public void DeleteSelectedMeasure()
        {
            // Taken before clearing the selection, which would make SelectedHoleMeasure return
            // null; clearing first means a rebuild after deletion has no saved index to move onto
            // the row that takes the deleted row's place.
            var selectedTableMeasure = SelectedHoleMeasure;
            UnSelectAllItemsInList();
            _measureData.DeleteHoleMeasureInCurrentSeries(selectedTableMeasure);
        }
    }
}
