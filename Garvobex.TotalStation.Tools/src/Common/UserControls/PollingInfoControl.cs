/*
 * Shows a status strip for a polled total station: a battery icon, a capacity percentage, and
 * warning labels that each have their own divider. UpdateGui pushes one PollingInfo into every
 * label. ResetGui, which the constructor also runs, applies a default PollingInfo and then blanks
 * the capacity text. The labels sit in an auto-sizing flow panel, so hiding a label and its
 * divider closes the gap.
 */
namespace Garvobex.TotalStation.Tools.Common.UserControls
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PollingInfoControl : UserControl
    {
        public PollingInfoControl()
        {
            InitializeComponent();
            ResetGui();
        }

        public void UpdateGui(PollingInfo pollingInfo)
        {
            this.SetCapacity(pollingInfo);
            this.SetInclination(pollingInfo);
            this.SetBatteryStatus(pollingInfo);
            this.SetPrecision(pollingInfo);
            this.SetSimulated(pollingInfo);
        }

        private void SetSimulated(PollingInfo pollingInfo)
        {
            // The label and its divider switch together, so no stray "|" is left.
            this.simulatedDivider.Visible = pollingInfo.UsesSimulatedTotalStation;
            this.simulated.Visible = pollingInfo.UsesSimulatedTotalStation;
        }

        private void SetPrecision(PollingInfo pollingInfo)
        {
            this.trainingMeasureModeDivider.Visible = pollingInfo.IsTrainingMeasureMode;
            this.trainingMeasureMode.Visible = pollingInfo.IsTrainingMeasureMode;
        }

        private void SetInclination(PollingInfo pollingInfo)
        {
            // Inverted: the warning shows when the inclination is not OK.
            this.notLeveledDivider.Visible = !pollingInfo.IsInclinationOk;
            this.notLeveled.Visible = !pollingInfo.IsInclinationOk;
        }

        private void SetCapacity(PollingInfo pollingInfo)
        {
            var iconProvider = new BatteryStatusIconProvider();
            // CheckPowerResult must be non-null here and in SetBatteryStatus. A capacity of 75
            // shows "75%".
            this.labelCapacity.Text = pollingInfo.CheckPowerResult.Capacity.ToString() + "%";
            // Low power uses the same color as the warning labels.
            this.labelCapacity.ForeColor = iconProvider.IsPowerLow(pollingInfo.CheckPowerResult)
                ? Color.FromArgb(241, 166, 147)
                : Color.White;
        }

        private void SetBatteryStatus(PollingInfo pollingInfo)
        {
            var iconProvider = new BatteryStatusIconProvider();
            this.pictureBoxBattery.Image = iconProvider.GetBatteryIcon(pollingInfo.CheckPowerResult);
        }

        public void ResetGui()
        {
            this.UpdateGui(new PollingInfo());
            // Runs after UpdateGui has written the default capacity, so the label starts empty.
            this.labelCapacity.Text = string.Empty;
        }
    }
}
