/*
 * Fills a DoubleArrayDisplayControl's list of doubles with evenly spaced distances taken from a
 * "create all" dialog. If the list already has entries, the user is asked first, because the list
 * is replaced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Deflection.Forms;
using Garvobex.TotalStation.Tools.Deflection.UserControls;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class DoubleArrayDisplayControlPresenter
    {
        DoubleArrayDisplayControl _view;
        
        public DoubleArrayDisplayControlPresenter(DoubleArrayDisplayControl view)
        {
            _view = view;
        }

        public void ShowCreateAllDialog()
        {
            // If the user declines, the list and the view stay unchanged.
            if (!ShouldContinueIfListWillBeClearedWarning())
            {
                return;
            }

            CreateAllDialogResult createAllDialogResult;
            using (var createAllDialog = new CreateAllDistancesDialog())
            {
                createAllDialog.Title = _view.CreateAllTitle;
                createAllDialog.MaximumValueText = _view.CreateAllMaximumValueText;
                createAllDialog.ShowDialog();
                createAllDialogResult = createAllDialog.Result;
            }
            // The list is replaced and the view refilled only when the dialog reports Success.
            if (createAllDialogResult.Success)
            {
                List<double> distances = CreateDistancesFromCreateAllResult(createAllDialogResult);
                _view.DoubleList.Clear();
                _view.DoubleList.AddRange(distances);
                _view.FillListView();
            }

        }

        private bool ShouldContinueIfListWillBeClearedWarning()
        {
            // An empty list has nothing to lose, so no question is asked.
            if (_view.DoubleList.Count == 0)
            {
                return true;
            }
            return MessageBox.Show((Resources.LIST_WILL_BE_CLEARED_MESSAGE), (Resources.CONTINUE + "?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public List<double> CreateDistancesFromCreateAllResult(CreateAllDialogResult createAllDialogResult)
        {
            var distances = new List<double>();
            // The values run from 0 to the maximum in NumberOfMeasures evenly spaced steps, each
            // rounded to 3 decimals. Example: 5 measures with a maximum of 2.0 gives a step of 0.5
            // and the values 0, 0.5, 1.0, 1.5, 2.0. With NumberOfMeasures of 1 or 2 the loop does
            // not run and only 0 and the maximum are returned.
            int intermediateMeasures = createAllDialogResult.NumberOfMeasures - 2;
            double intermediateMeasureDistance = (createAllDialogResult.MaximumValue / (createAllDialogResult.NumberOfMeasures - 1));

            distances.Add(0.0);
            for (int i = 1; i <= intermediateMeasures; i++)
            {
                double curDistance = Math.Round(intermediateMeasureDistance * i, 3);
                distances.Add(curDistance);
            }
            // The last value comes straight from the maximum, not from step times count, so the
            // end point matches the entered maximum after rounding.
            distances.Add(Math.Round(createAllDialogResult.MaximumValue, 3));

            return distances;
        }
    }
}
