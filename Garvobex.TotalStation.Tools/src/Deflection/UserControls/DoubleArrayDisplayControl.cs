/*
 * Edits a list of doubles that are shown as rows in a single-column list view. The list can be
 * added to, deleted from and edited through the selected row, and a create-all action is handed to
 * a presenter. _doubleList is the only store of values. Its DoubleList getter sorts the list in
 * place on every read, so row index i and list index i refer to the same value whenever
 * FillListView has rebuilt the rows since the last change. Every change goes through DoubleList
 * and then FillListView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Lib.UserControls.Validation;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    public partial class DoubleArrayDisplayControl : UserControl
    {
        private readonly DoubleArrayDisplayControlPresenter _presenter;
        private readonly ValidateController _validateController = new ValidateController();
        /// <summary>
        /// Kept in ascending order by the DoubleList getter; the setter stores the caller's own
        /// list object, and reads sort that object.
        /// </summary>
        private List<double> _doubleList = new List<double>();
        /// <summary>
        /// Holds the form's accept button while the edit box has focus, so that it can be put back
        /// when focus leaves.
        /// </summary>
        private IButtonControl _acceptButton;

        public DoubleArrayDisplayControl()
        {
            InitializeComponent();
            _presenter = new DoubleArrayDisplayControlPresenter(this);
            // The pattern allows an optional sign, 1 to 3 integer digits and, optionally, one
            // comma or dot followed by 1 to 3 digits. "-12,5" and "123.456" pass; "1234" and
            // "1.2345" fail.
            _validateController.Attach(textBoxEdit, true, "^[+-]?" + "[0-9]{1,3}" + "([,\\.]{1}[0-9]{1,3}){0,1}" + "$", Properties.Resources.INVALID_NUMBER, true, true);
        }

        public string CreateAllTitle { get; set; }

        public string CreateAllMaximumValueText { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<double> DoubleList
        {
            get
            {
                // Sorting on every read keeps indices taken from the list view aligned with the
                // list, which is filled in the same sorted order.
                _doubleList.Sort();
                return _doubleList;
            }
            set
            {
                _doubleList = value;
                FillListView();
            }
        }

        public void FillListView()
        {
            listView.Items.Clear();

            foreach (double d in DoubleList)
            {
                // Each value is shown with three decimals, so 2.5 appears as "2.500".
                listView.Items.Add(d.ToStringInvariant("0.000"));
            }
            // Clearing the items also clears the selection, so after a rebuild the edit group and
            // the Delete button are disabled until a row is selected.
            UpdateButtonsState();
        }

        private void UpdateButtonsState()
        {
            if (listView.SelectedIndices.Count > 0)
            {
                int i = listView.SelectedIndices[0];
                // The selected row index is used directly as the list index; this is valid because
                // both are in sorted order.
                textBoxEdit.Text = DoubleList[i].ToStringInvariant("0.000");
                SetButtonEnabled(true);
            }
            else
            {
                textBoxEdit.Text = "";
                SetButtonEnabled(false);
            }
        }

        private void SetButtonEnabled(bool enabled)
        {
            groupBoxEdit.Enabled = enabled;
            buttonDelete.Enabled = enabled;
        }

        #region Events
        private void ButtonAddClick(object sender, EventArgs e)
        {
            // The new value is 0 for an empty list; otherwise it is the largest value plus one.
            // With [1.5, 4.0], 5.0 is added and stays last after sorting.
            double v = DoubleList.Count == 0 ? 0d : 1.0d + DoubleList.Last();
            DoubleList.Add(v);
            FillListView();
        }

        private void SelectValueInList(double value)
        {
            // The search uses the formatted text because the edited value may move in the sorted
            // order. Editing 4.000 to 1.000 in [2, 4] moves it to row 0. The first row whose text
            // matches is selected.
            string text = value.ToStringInvariant("0.000");
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Text == text)
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            if (listView.SelectedIndices.Count > 0)
            {
                var i = listView.SelectedIndices[0];
                DoubleList.RemoveAt(i);
                FillListView();
            }
        }

        private void ListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonsState();
        }

        private void OnCreateAllClick(object sender, EventArgs e)
        {
            _presenter.ShowCreateAllDialog();
        }

        private void ButtonUpdateClick(object sender, EventArgs e)
        {
            // Moving focus to the button raises Leave on the edit box, which puts the form's
            // original accept button back before the edit is applied.
            buttonUpdate.Focus();

            if (_validateController.ValidateControl(textBoxEdit))
            {
                if (listView.SelectedIndices.Count > 0)
                {
                    // The value is parsed only after the text has passed the pattern check.
                    var newValue = textBoxEdit.Text.ParseDoubleInvariant(true);
                    int i = listView.SelectedIndices[0];
                    DoubleList[i] = newValue;
                    FillListView();
                    SelectValueInList(newValue);
                }
            }
        }

        private void OnUpdateTextEnter(object sender, EventArgs e)
        {
            // The grandparent is checked because this control is expected to sit inside a
            // container on the form. While the edit box has focus, Update becomes the accept
            // button, so pressing Enter applies the edit.
            if (Parent.Parent is Form)
            {
                Form form = (Form)Parent.Parent;
                _acceptButton = form.AcceptButton;
                form.AcceptButton = buttonUpdate;
            }
        }

        private void OnUpdateTextLeave(object sender, EventArgs e)
        {
            if (Parent.Parent is Form)
            {
                Form form = (Form)Parent.Parent;
                form.AcceptButton = _acceptButton;
            }
        }
        #endregion
    }
}
