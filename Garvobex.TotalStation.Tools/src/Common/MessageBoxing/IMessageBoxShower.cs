/*
 * Wraps Windows Forms message boxes so callers can show one and get the DialogResult, either fully
 * configured or with text alone.
 */
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common.MessageBoxing
{
    public interface IMessageBoxShower
    {
        DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        DialogResult Show(string text);
    }
}
