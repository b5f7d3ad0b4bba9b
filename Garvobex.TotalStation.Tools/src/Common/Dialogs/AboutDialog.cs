using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Shows the application name with its version and file version.
    /// </summary>
    public partial class AboutDialog : Form
    {
        public AboutDialog(string name, string version, string fileVersionNumber)
        {
            InitializeComponent();
            Text = Resources.ABOUT;
            labelName.Text = name;
            // For example "Software version: 3.2 (3.2.0.17)".
            labelVersion.Text = $"{Resources.SOFTWARE_VERSION}: {version} ({fileVersionNumber})";
            buttonClose.Text = Resources.CLOSE;
        }
    }
}
