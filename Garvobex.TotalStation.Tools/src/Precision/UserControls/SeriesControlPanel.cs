/*
 * Shows the finished and current measurement series of a shared MeasureData in a list, with
 * buttons to start, finish or abort a series and to write a Word report. Initialize must run
 * before any button is used: it stores the MeasureData and the presenter and subscribes to
 * Changed. After that, every Changed event rebuilds the list. The buttons only collect
 * confirmation or input; the series changes themselves go through the presenter. The buttons are
 * also exposed as properties so other code can reach them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Garvobex.TotalStation.Tools.Precision.Forms;
using Garvobex.TotalStation.Tools.Precision.Logic;
using Garvobex.TotalStation.Tools.Precision.Model;
using Garvobex.TotalStation.Tools.Common.Dialogs;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    public partial class SeriesControlPanel : UserControl
    {
        /// <summary>
        /// Bold copy of the list view's font, built once in the constructor. It highlights the row
        /// of the series still in progress.
        /// </summary>
        private Font _boldFont;

        private PrecisionMainFormPresenter _presenter;
        private MeasureData _measureData;

        public SeriesControlPanel()
        {
            InitializeComponent();

            _boldFont = new Font(listViewMeasureSeries.Font.FontFamily, listViewMeasureSeries.Font.Size, FontStyle.Bold);
        }

        /// <summary>
        /// Gets the ButtonCreateReport.
        /// </summary>
        public Button ButtonCreateReport
        {
            get { return buttonCreateReport; }
        }

        /// <summary>
        /// Gets the ButtonNewSeries.
        /// </summary>
        public Button ButtonNewSeries
        {
            get { return buttonNewSeries; }
        }

        /// <summary>
        /// Gets the ButtonAbortCurrentSeries.
        /// </summary>
        public Button ButtonAbortCurrentSeries
        {
            get { return buttonAbortCurrentSeries; }
        }

        /// <summary>
        /// Gets the ButtonFinishCurrentSeries.
        /// </summary>
        public Button ButtonFinishCurrentSeries
        {
            get { return buttonFinishCurrentSeries; }
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="measureData">The measure data.</param>
        /// <param name="presenter">The presenter.</param>
        public void Initialize(MeasureData measureData, PrecisionMainFormPresenter presenter)
        {
            this._measureData = measureData;
            this._presenter = presenter;

            // The list is not bound here, so it stays empty until Changed is first raised.
            this._measureData.Changed += MeasureData_Changed;
        }

        private void buttonCreateReport_Click(object sender, EventArgs e)
        {
            // Suggests PrecisionReport.doc and asks before overwriting an existing file. The first
            // filter entry shows only .doc files by default.
            SaveFileDialog dialog = new SaveFileDialog()
            { 
                OverwritePrompt = true, 
                CheckPathExists = true,
                FileName = "PrecisionReport.doc",
                Filter = "Word files (*.doc)|*.doc|All files (*.*)|*.*"
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ProgressBarDialog progressBarDialog = new ProgressBarDialog();
				// The report is built inside the action passed to the progress dialog. Any
				// exception from CreateReport is caught there and reported through a message box
				// rather than propagated.
				progressBarDialog.ShowDialogAtParentCenter(() =>
                {
                    PrecisionReport report = new PrecisionReport();
                    try
                    {
                        report.CreateReport(_measureData, dialog.FileName, true);
                    }
                    catch
                    {
                        MessageBox.Show(Properties.Resources.REPORT_CREATION_ERROR_MESSAGE, Properties.Resources.REPORT_CREATION_ERROR_CAPTION);
                    }
                });
            }
        }

        private void buttonFinishCurrentSeries_Click(object sender, EventArgs e)
        {
            // Only an OK answer to the warning reaches the presenter; Cancel does nothing.
            if (MessageBox.Show(Properties.Resources.FINISH_SERIES_WARNING, Properties.Resources.CONFIRM, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                _presenter.FinishCurrentMeasureSeries();
            }
        }

        private void buttonAbortCurrentSeries_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.ABORT_SERIES_WARNING, Properties.Resources.CONFIRM, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                _presenter.AbortCurrentMeasureSeries();
            }
        }

        private void buttonNewSeries_Click(object sender, EventArgs e)
        {
            ShowNewSeriesDialog();
        }

        /// <summary>
        /// Shows the new series dialog.
        /// </summary>
        public void ShowNewSeriesDialog()
        {
            // The form receives the MeasureData. The series it returns is handed to the presenter
            // only when the dialog closes with OK.
            NewSeriesForm dialog = new NewSeriesForm(_measureData);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _presenter.CreateNewMeasureSeries(dialog.MeasureSeries);
            }
        }

        private void MeasureData_Changed(object sender, EventArgs e)
        {
            BindMeasureSeriesListView();
        }

        private void BindMeasureSeriesListView()
        {
            // BeginUpdate and EndUpdate suspend redrawing while the list is cleared and refilled
            // from scratch on every change.
            listViewMeasureSeries.BeginUpdate();
            listViewMeasureSeries.Items.Clear();

            // Finished series come first, and the current series, if any, is added last in bold.
            // For example, two finished series and one running series give three rows, the last
            // one bold and marked not finished.
            foreach (MeasureSeries series in _measureData.FinishedSeriesList)
            {
                ListViewItem item = CreateItem(series, true);
                listViewMeasureSeries.Items.Add(item);
            }
            if (_measureData.CurrentMeasureSeries != null)
            {
                ListViewItem item = CreateItem(_measureData.CurrentMeasureSeries, false);
                item.Font = _boldFont;
                listViewMeasureSeries.Items.Add(item);
            }

            listViewMeasureSeries.EndUpdate();
        }

        private ListViewItem CreateItem(MeasureSeries measureSeries, bool finished)
        {
            ListViewItem item = new ListViewItem();

            // Sub-items follow the designer's column order: boom number, translated RHS usage,
            // then status. Status is DONE for finished series and NOT_FINISHED for the current
            // one.
            string rhsUsageString = MeasureSeries.GetRhsUsageTranslation(measureSeries.RhsUsage);
            string statusString = finished ? Properties.Resources.DONE : Properties.Resources.NOT_FINISHED;

            item.Text = measureSeries.BoomNumberString;
            item.SubItems.Add(rhsUsageString);
            item.SubItems.Add(statusString);

            return item;
        }
    }
}
