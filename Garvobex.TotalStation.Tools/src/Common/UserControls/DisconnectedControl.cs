namespace Garvobex.TotalStation.Tools.Common.UserControls
{
    using System.Windows.Forms;

    /// <summary>
    /// Covers the tool area while no total station is connected. The main form writes the
    /// connection progress into MessageLabel and hides the control once connected.
    /// </summary>
    public partial class DisconnectedControl : UserControl
    {
        public DisconnectedControl()
        {
            InitializeComponent();
            this.labelMessage.Text = $"{Properties.Resources.CONNECT_TO_THE_TOTAL_STATION}.";
        }

        public Label MessageLabel => this.labelMessage;
    }
}
