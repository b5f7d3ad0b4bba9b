using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Read-only view of the session log.
    /// </summary>
    public partial class ViewLogDialog : Form
    {
        public ViewLogDialog()
        {
            InitializeComponent();
            Text = Resources.VIEW_LOG;
            buttonClose.Text = Resources.CLOSE;
        }

        public DialogResult ShowDialog(string logText)
        {
            textBoxLog.Text = logText;
            // The newest lines are at the end, so the view starts there.
            textBoxLog.SelectionStart = textBoxLog.TextLength;
            textBoxLog.ScrollToCaret();
            return ShowDialog();
        }
    }
}
