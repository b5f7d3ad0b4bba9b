using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Firmware.Forms
{
    /// <summary>
    /// Modeless notice shown while the firmware is loaded into the instrument. It runs on a UI
    /// thread of its own (see UpgradeActivityFormDriver) and has no close box, so only the driver
    /// closes it.
    /// </summary>
    public partial class UpgradeActivityForm : Form
    {
        public UpgradeActivityForm()
        {
            InitializeComponent();
            Text = Application.ProductName;
            labelActivity.Text = Resources.UPGRADE_FIRMWARE + "...";
        }
    }
}
