namespace Garvobex.TotalStation.Tools.Common.UserControls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Notice shown over a tool when the connected total station lacks functions the measure
    /// needs. The owner shows, hides and brings it to front.
    /// </summary>
    public partial class MissingCapabilitiesControl : UserControl
    {
        public MissingCapabilitiesControl()
        {
            InitializeComponent();
            this.pictureBoxWarning.Image = SystemIcons.Warning.ToBitmap();
            this.labelTitle.Text = Properties.Resources.TOTAL_STATION_MISSING_CAPABILITIES;
            this.labelMissingFunctions.Text = string.Empty;
        }

        /// <summary>
        /// The missing functions as one comma-separated line, e.g. "ATR, Motorized".
        /// </summary>
        public void SetMissingFunctionsText(string missingFunctions)
        {
            this.labelMissingFunctions.Text = missingFunctions;
        }
    }
}
