using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Atlas.Common.Io;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Deflection.AutoBackup;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.Forms
{
    /// <summary>
    /// Lists the automatic backups, newest first, and hands back the chosen one as MeasureData
    /// when closed with OK.
    /// </summary>
    public partial class DeflectionAutoBackupDialog : Form
    {
        private readonly DeflectionAutoBackupPresenter _presenter;
        private List<MeasureData> _backups = new List<MeasureData>();

        public DeflectionAutoBackupDialog()
        {
            InitializeComponent();
            _presenter = new DeflectionAutoBackupPresenter(new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())), this);
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The chosen backup, or null until OK is clicked with a row selected.
        /// </summary>
        public MeasureData MeasureData { get; private set; }

        /// <summary>
        /// Runs the action behind the progress bar and returns when it has finished.
        /// </summary>
        public void ShowProgressBarAndDoAction(Action action)
        {
            ProgressBarDialog.PerformWithProgressBarCenterParent(action);
        }

        private void OnDialogLoad(object sender, EventArgs e)
        {
            // The presenter returns null after it has shown a load error; the list then stays
            // empty.
            _backups = _presenter.LoadAllBackups() ?? new List<MeasureData>();
            FillListView();
        }

        private void FillListView()
        {
            listViewBackups.BeginUpdate();
            listViewBackups.Items.Clear();
            foreach (var backup in _backups)
            {
                var measureInfo = backup.MeasureInfo;
                var item = new ListViewItem(measureInfo.Date.ToShortDateString());
                item.SubItems.Add(measureInfo.RigNumber);
                item.SubItems.Add(measureInfo.BoomType);
                item.SubItems.Add(measureInfo.OperatorName);
                item.SubItems.Add(measureInfo.MeasurePlace);
                listViewBackups.Items.Add(item);
            }
            listViewBackups.EndUpdate();
            UpdateOkButton();
        }

        private void UpdateOkButton()
        {
            buttonOK.Enabled = listViewBackups.SelectedIndices.Count > 0;
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (listViewBackups.SelectedIndices.Count == 0)
            {
                return;
            }

            // Rows are added in the order of _backups, so the row index is the list index.
            MeasureData = _backups[listViewBackups.SelectedIndices[0]];
            DialogResult = DialogResult.OK;
        }

        private void OnListViewDoubleClick(object sender, EventArgs e)
        {
            OnOkClick(sender, e);
        }
    }
}
