/*
 * Lets the user edit a working copy of the deflection settings: the boom and feed prism choices
 * and a list of rig distance entries, where only custom entries may be edited or deleted. The
 * constructor copies DeflectionSettings.Current, and every handler changes only that copy. Each
 * add, clone or edit goes through EditRigDistancesDialog, and each add, clone, edit or delete ends
 * with PopulateRigDistances rebuilding the list while keeping the selection. The copy replaces
 * Current and is saved only when OK is pressed with valid prism constants.
 */
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.Deflection.Logic.Settings;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    public partial class DeflectionSettingsForm : Form
    {
        /// <summary>
        /// Working copy edited by this form; it becomes DeflectionSettings.Current only in
        /// SaveCurrentSettings.
        /// </summary>
        private readonly DeflectionSettings _deflectionSettings;

        public DeflectionSettingsForm()
        {
            InitializeComponent();
            AcceptButton = dialogButtonsControl.OkButton;
            CancelButton = dialogButtonsControl.CancelButton;

            _deflectionSettings = DeflectionSettings.Current.Copy();

            InitializeControls();

            // Set last so that any close other than an accepted OK reports Cancel; the OK handler
            // switches it to OK only after a successful save.
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeControls()
        {
            // Clears the placeholder items set up in InitializeComponent and fills the list from
            // the working copy, before the button states are computed from the selection.
            PopulateRigDistances();
            UpdateRigDistancesButtonsEnabled();

            prismSettingControlBoom.SelectedPrismSettings = _deflectionSettings.PrismSettingsBoom;
            prismSettingControlFeed.SelectedPrismSettings = _deflectionSettings.PrismSettingsFeed;
        }

        private void PopulateRigDistances()
        {
            // The selected entry is remembered by reference before the list is cleared, so the
            // same object can be reselected after the rebuild.
            RigDistances selectedRigDistances = null;
            if (listView.SelectedItems.Count > 0)
            {
                selectedRigDistances = (RigDistances) listView.SelectedItems[0].Tag;
            }

            listView.Items.Clear();

            foreach (RigDistances rigDistances in _deflectionSettings.RigDistances)
            {
                var item = new ListViewItem();
                item.Text = rigDistances.BoomType;
                // An entry counts as custom when CustomRigDistances contains it, and then its
                // label gets a suffix.
                if (_deflectionSettings.CustomRigDistances.Contains(rigDistances))
                {
                    item.Text += string.Format(" ({0})", Properties.Resources.CUSTOM);
                }
                item.Tag = rigDistances;

                listView.Items.Add(item);
                // Matches by reference, so an entry is reselected only if its object is still in
                // the list; Edit sets the item's Tag to the new object for this reason.
                if (selectedRigDistances == rigDistances)
                {
                    item.Selected = true;
                    var index = listView.Items.IndexOf(item);
                    listView.EnsureVisible(index);
                }
            }
        }

        private void OnListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRigDistancesButtonsEnabled();
        }

        /// <summary>
        /// Clone works for any selected entry; Edit and Delete are enabled only for entries found
        /// in CustomRigDistances.
        /// </summary>
        private void UpdateRigDistancesButtonsEnabled()
        {
            if(listView.SelectedItems.Count == 0)
            {
                buttonClone.Enabled = false;
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;

                return;
            }

            buttonClone.Enabled = true;
            
            var rigDistances = (RigDistances)listView.SelectedItems[0].Tag;
            var isCustom = _deflectionSettings.CustomRigDistances.Contains(rigDistances);
            buttonEdit.Enabled = isCustom;
            buttonDelete.Enabled = isCustom;
        }

        private void DialogButtonsControlOkButtonClicked(object sender, EventArgs e)
        {
            if (SaveCurrentSettings())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns false, so the form stays open, when either prism control reports an invalid
        /// constant.
        /// </summary>
        private bool SaveCurrentSettings()
        {
            if (prismSettingControlBoom.PrismConstantIsValid && prismSettingControlFeed.PrismConstantIsValid)
            {
                _deflectionSettings.PrismSettingsBoom = prismSettingControlBoom.SelectedPrismSettings;
                _deflectionSettings.PrismSettingsFeed = prismSettingControlFeed.SelectedPrismSettings;

                // A predefined prism type gets its user constant reset to 0, so a value left over
                // from a user prism is not stored with it.
                if(_deflectionSettings.PrismSettingsBoom.PrismType.IsPredefined())
                {
                    _deflectionSettings.PrismSettingsBoom.UserPrismConstantInMeter = 0;
                }

                if (_deflectionSettings.PrismSettingsFeed.PrismType.IsPredefined())
                {
                    _deflectionSettings.PrismSettingsFeed.UserPrismConstantInMeter = 0;
                }

                // The working copy replaces Current before being persisted.
                DeflectionSettings.Current = _deflectionSettings;
                DeflectionSettings.Current.Save();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The new entry is appended to the custom list only if the dialog returns OK.
        /// </summary>
        private void ButtonAddClick(object sender, EventArgs e)
        {
            var dialog = new EditRigDistancesDialog();
            dialog.RigDistances = new RigDistances();
            dialog.Text = Properties.Resources.ADD_RIG_DISTANCES;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _deflectionSettings.CustomRigDistances.Add(dialog.RigDistances);
                PopulateRigDistances();
            }
        }

        /// <summary>
        /// Clone works from a copy of the selected entry, built-in or custom, and the result is
        /// added as a new custom entry.
        /// </summary>
        private void ButtonCloneClick(object sender, EventArgs e)
        {
            var dialog = new EditRigDistancesDialog();
            dialog.Text = Properties.Resources.ADD_RIG_DISTANCES;
            var rigDistances = (RigDistances) listView.SelectedItems[0].Tag;
            dialog.RigDistances = rigDistances.Copy();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _deflectionSettings.CustomRigDistances.Add(dialog.RigDistances);
                PopulateRigDistances();
            }
        }

        private void ButtonEditClick(object sender, EventArgs e)
        {
            var dialog = new EditRigDistancesDialog();

            var listRigDistances = (RigDistances) listView.SelectedItems[0].Tag;
            // The index is taken before the dialog opens, so the edited entry replaces the
            // original at the same position; the dialog edits a copy, so Cancel leaves the
            // original unchanged.
            var index = _deflectionSettings.CustomRigDistances.IndexOf(listRigDistances);
            var dialogRigDistances = listRigDistances.Copy();
            dialog.Text = Properties.Resources.EDIT_RIG_DISTANCES;
            dialog.RigDistances = dialogRigDistances;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // With the Tag updated, PopulateRigDistances finds the new object as the selection
                // and keeps it selected.
                listView.SelectedItems[0].Tag = dialogRigDistances;
                _deflectionSettings.CustomRigDistances[index] = dialogRigDistances;
                PopulateRigDistances();
            }
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            // Relies on a selection, which the Delete button requires, since it is disabled when
            // nothing is selected.
            var selectedRigDistances = (RigDistances) listView.SelectedItems[0].Tag;
            _deflectionSettings.CustomRigDistances.Remove(selectedRigDistances);
            PopulateRigDistances();
        }

        private void OnListViewDoubleClick(object sender, EventArgs e)
        {
            // A double click edits only when Edit is enabled, that is, when a custom entry is
            // selected.
            if(buttonEdit.Enabled)
            {
                ButtonEditClick(buttonEdit, new EventArgs());
            }
        }
    }
}
