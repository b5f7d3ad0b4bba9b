/*
 * Shows measure series in a list and turns button clicks into calls on a presenter. The click
 * handlers either confirm with a warning box or ask for a file path, then call the presenter.
 * Initialize must run before any button is clicked, because each handler calls through the stored
 * presenter. RefreshMeasureData rebuilds the list from the finished series plus any current
 * series, which it shows in bold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Deflection.Logic;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    public partial class SeriesControlPanel : UserControl
    {
        /// <summary>
        /// Bold copy of the list view's font, built once and applied only to the row of the series
        /// still in progress.
        /// </summary>
        private readonly Font _boldFont;
        private DeflectionMainFormPresenter _presenter;

        public SeriesControlPanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since listViewMeasureSeries does not exist until
            // then.
            _boldFont = new Font(listViewMeasureSeries.Font.FontFamily, listViewMeasureSeries.Font.Size, FontStyle.Bold);
        }

        public Button ButtonCreateReport
        {
            get { return buttonCreateReport; }
        }

        public Button ButtonNewSeries
        {
            get { return buttonNewSeries; }
        }

        public Button ButtonAbortCurrentSeries
        {
            get { return buttonAbortCurrentSeries; }
        }

        public Button ButtonFinishCurrentSeries
        {
            get { return buttonFinishCurrentSeries; }
        }

        public Button ButtonCreateDatabase
        {
            get { return buttonCreateDatabase; }
        }

        /// <summary>
        /// Stores the presenter the click handlers call; before this runs, _presenter is null and
        /// any button click throws a NullReferenceException.
        /// </summary>
        public void Initialize(DeflectionMainFormPresenter presenter)
        {
            _presenter = presenter;
        }

        private void OnCreateReportClick(object sender, EventArgs e)
        {
            // OverwritePrompt asks before replacing an existing file, and the presenter is called
            // only when the dialog returns OK.
            var f = new SaveFileDialog();
            f.OverwritePrompt = true;
            f.CheckPathExists = true;
            f.FileName = "DeflectionReport.doc";
            f.Filter = "Word files (*.doc)|*.doc|All files (*.*)|*.*";
            if (f.ShowDialog() == DialogResult.OK)
            {
                _presenter.CreateWordReport(f.FileName);
            }
        }

        private void OnCreateDatabaseClick(object sender, EventArgs e)
        {
            var f = new SaveFileDialog();
            f.OverwritePrompt = true;
            f.CheckPathExists = true;
            f.FileName = "DATABASE.TXT";
            f.Filter = "DATABASE.TXT|DATABASE.TXT|All files (*.*)|*.*";
            if (f.ShowDialog() == DialogResult.OK)
            {
                _presenter.ExportDatabaseFile(f.FileName);
            }
        }

        private void OnFinishCurrentSeriesClick(object sender, EventArgs e)
        {
            // Finishing, like aborting below, goes ahead only when the user picks OK; Cancel
            // leaves the series as it is.
            if (MessageBox.Show(Resources.FINISH_SERIES_WARNING, Resources.CONFIRM, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                _presenter.FinishCurrentMeasureSeries();
            }
        }

        private void OnAbortCurrentSeriesClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ABORT_SERIES_WARNING, Resources.CONFIRM, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                _presenter.AbortCurrentMeasureSeries();
            }
        }

        private void OnNewSeriesClick(object sender, EventArgs e)
        {
            _presenter.CreateNewMeasureSeries();
        }

        public void RefreshMeasureData(MeasureData measureData)
        {
            // BeginUpdate and EndUpdate hold back repainting while the list is cleared and
            // refilled, so it redraws once at the end.
            listViewMeasureSeries.BeginUpdate();
            listViewMeasureSeries.Items.Clear();
            foreach (var measureSeries in measureData.FinishedSeriesList)
            {
                var item = CreateItem(measureSeries, true);
                listViewMeasureSeries.Items.Add(item);
            }

            // The current series is added last, after all finished ones, and only when one exists.
            if (measureData.CurrentSeries != null)
            {
                var item = CreateItem(measureData.CurrentSeries, false);
                item.Font = _boldFont;
                listViewMeasureSeries.Items.Add(item);
            }

            listViewMeasureSeries.EndUpdate();
        }

        private ListViewItem CreateItem(MeasureSeries measureSeries, bool finished)
        {
            // BoomIndex is zero-based, so it is shown one-based: index 0 displays as "1". Subitems
            // follow the designer's column order of boom number, RHS and status.
            var item = new ListViewItem { Text = (measureSeries.BoomIndex + 1).ToString() };
            item.SubItems.Add(measureSeries.RhsUsage.ToString());

            var status = finished ? Resources.DONE : Resources.NOT_FINISHED;
            item.SubItems.Add(status);

            return item;
        }
    }
}
