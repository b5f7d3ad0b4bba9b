/*
 * Draws the current series of a MeasureData as a grid. The first row holds feed distances; after
 * it, each boom index gets a boom row and a feed row, and each feed point column shows the
 * deflection in millimetres. RefreshMeasureData clears and rebuilds the grid between BeginUpdate
 * and EndUpdate so it is redrawn once. The columns are rebuilt only when a current series exists,
 * so with no series the rows are cleared and the old headers stay. The cell for the position being
 * measured is shown white on black.
 */
using Garvobex.TotalStation.Tools.Properties;
using Garvobex.TotalStation.Tools.Deflection.Model;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Deflection.UserControls
{
    public partial class MeasurementTableControl : UserControl
    {
        public MeasurementTableControl()
        {
            InitializeComponent();
        }

        public void RefreshMeasureData(MeasureData measureData)
        {
            listViewTable.BeginUpdate();
            listViewTable.Items.Clear();
            // The helpers below all read CurrentSeries, so without a series no rows are built.
            if (measureData.CurrentSeries != null)
            {
                listViewTable.Columns.Clear();
                CreateColumns(measureData);
                CreateFeedDistancesItem(measureData);
                CreateDeflectionItems(measureData);
            }
            listViewTable.EndUpdate();
        }

        private void CreateColumns(MeasureData measureData)
        {
            // The first column holds the row label and the second the prism type. Neither has a
            // header text.
            listViewTable.Columns.Add("", 50);
            listViewTable.Columns.Add("", 50);

            // The series needs at least one boom entry, because the first entry's feed count sets
            // the columns: 3 feed measures give FP1, FP2 and FP3.
            int feedMeasureCount = measureData.CurrentSeries.Measures[0].Count;
            for (int i = 0; i < feedMeasureCount; i++)
            {
                listViewTable.Columns.Add("FP" + (i + 1), 40);
            }
        }

        private void CreateFeedDistancesItem(MeasureData measureData)
        {
            int feedMeasureCount = measureData.CurrentSeries.Measures[0].Count;
            ListViewItem listViewItem = new ListViewItem();
            listViewItem.Text = "";
            listViewItem.SubItems.Add("");
            for (int feedMeasureIndex = 0; feedMeasureIndex < feedMeasureCount; feedMeasureIndex++)
            {
                // FeedDistances must have at least as many entries as the first boom entry has
                // feed measures, one per FP column.
                double value = measureData.MeasureInfo.RigDistances.FeedDistances[feedMeasureIndex];
                listViewItem.SubItems.Add(value.ToString("0.000"));
            }
            listViewTable.Items.Add(listViewItem);
        }

        private void CreateDeflectionItems(MeasureData measureData)
        {
            // Each boom index gives two rows, so n boom entries plus the distance row make 2n + 1
            // rows.
            for (int boomMeasurementIndex = 0; boomMeasurementIndex < measureData.CurrentSeries.Measures.Count; boomMeasurementIndex++)
            {
                listViewTable.Items.Add(CreateMeasuresItem(measureData, boomMeasurementIndex, PrismType.Boom));
                listViewTable.Items.Add(CreateMeasuresItem(measureData, boomMeasurementIndex, PrismType.Feed));
            }
        }

        private ListViewItem CreateMeasuresItem(MeasureData measureData, int boomIndex, PrismType prismType)
        {
            FeedMeasures feedMeasures = measureData.CurrentSeries.Measures[boomIndex];

            ListViewItem listViewItem = new ListViewItem();
            // Without this, the per-cell BackColor and ForeColor set below would be ignored and
            // the row's style used instead.
            listViewItem.UseItemStyleForSubItems = false;

            if (prismType == PrismType.Boom)
            {
                listViewItem.Text = "BP" + (boomIndex + 1);
                listViewItem.SubItems.Add(Resources.BOOM);
            }
            else
            {
                // The feed row's label is the boom distance for this boom index, shown with three
                // decimals.
                listViewItem.Text = measureData.MeasureInfo.RigDistances.BoomDistances[boomIndex].ToString("0.000");
                listViewItem.SubItems.Add(Resources.FEED);
            }

            for (int feedIndex = 0; feedIndex < feedMeasures.Count; feedIndex++)
            {
                ListViewItem.ListViewSubItem item = new ListViewItem.ListViewSubItem();

                // Highlighting applies only while measuring, at the current boom and feed index.
                // In the MeasureMatrix state both rows of that cell are highlighted. In other
                // states the boom row is highlighted until its boom data is measured, and then the
                // feed row is. For example, at boom 0 and feed 1 with the boom not yet measured,
                // column FP2 of row BP1 is highlighted.
                if (measureData.IsInMeasuringState &&
                    boomIndex == measureData.CurrentBoomIndex &&
                    feedIndex == measureData.CurrentFeedIndex &&
                    ((measureData.State != DeflectionState.MeasureMatrix && prismType == PrismType.Boom && !feedMeasures[feedIndex].BoomData.IsMeasured) ||
                     (measureData.State != DeflectionState.MeasureMatrix && prismType == PrismType.Feed && feedMeasures[feedIndex].BoomData.IsMeasured) ||
                     (measureData.State == DeflectionState.MeasureMatrix)))
                {
                    item.BackColor = Color.Black;
                    item.ForeColor = Color.White;
                }

                item.Text = "";
                if (feedMeasures[feedIndex].GetDataByPrismType(prismType).IsMeasured)
                {
                    // Only measured cells get a value: the whole-millimetre deflection for this
                    // boom, feed and prism type. Unmeasured cells stay blank.
                    int deflection = measureData.CurrentSeries.Measures.GetDeflectionAtIndexMillimeter(boomIndex, feedIndex, prismType);
                    item.Text = deflection.ToString();
                }

                listViewItem.SubItems.Add(item);
            }

            return listViewItem;
        }
    }
}
