using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Modal progress window that runs a piece of work on a background thread and closes when the
    /// work ends. Every call blocks until the work has finished, so callers can read what the work
    /// produced straight afterwards. An exception from the work is thrown again to the caller.
    /// </summary>
    public partial class ProgressBarDialog : Form
    {
        private DoWorkDelegate _work;
        private Exception _workException;

        public ProgressBarDialog()
        {
            InitializeComponent();
            Text = Application.ProductName;
        }

        public static void PerformWithProgressBar(Action action)
        {
            using (var progressBarDialog = new ProgressBarDialog())
            {
                // Used before the main window is shown, so there is no parent to center on.
                progressBarDialog.StartPosition = FormStartPosition.CenterScreen;
                progressBarDialog.ShowDialogAndDoWork(new DoWorkDelegate(action));
            }
        }

        public static void PerformWithProgressBarCenterParent(Action action)
        {
            using (var progressBarDialog = new ProgressBarDialog())
            {
                progressBarDialog.ShowDialogAtParentCenter(new DoWorkDelegate(action));
            }
        }

        public void ShowDialogAtParentCenter(DoWorkDelegate work)
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowDialogAndDoWork(work);
        }

        private void ShowDialogAndDoWork(DoWorkDelegate work)
        {
            _work = work;
            _workException = null;
            ShowDialog();
            if (_workException != null)
            {
                ExceptionDispatchInfo.Capture(_workException).Throw();
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            // Started once the window is on screen, so the completion can always close it.
            backgroundWorker.RunWorkerAsync();
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            _work();
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _workException = e.Error;
            Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays until the work has finished.
            if (backgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
        }
    }
}
