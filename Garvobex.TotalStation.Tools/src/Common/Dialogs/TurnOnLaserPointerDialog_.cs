using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Laser safety confirmation shown before the laser pointer is turned on. Only Yes turns it
    /// on; No and closing the window both cancel.
    /// </summary>
    public partial class TurnOnLaserPointerDialog_ : Form
    {
        public TurnOnLaserPointerDialog_()
        {
            InitializeComponent();
            Text = Resources.LASER_POINTER;
            pictureBoxWarning.Image = SystemIcons.Warning.ToBitmap();
            labelWarning.Text = Resources.LASER_POINTER_SAFETY_WARNING;
            // The same wording as the menu item, e.g. "Turn on for 30 seconds".
            labelOnTime.Text = $"{Resources.TURN_ON_FOR} {Globals.LaserOnTimeInMilliSeconds / 1000} {Resources.SECONDS}?";
            buttonYes.Text = Resources.YES;
            buttonNo.Text = Resources.NO;
        }
    }
}
