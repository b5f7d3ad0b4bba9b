/*
 * Wraps the static MessageBox.Show calls behind IMessageBoxShower and returns the DialogResult the
 * user chose, so code can depend on the interface rather than the static call.
 */
namespace Garvobex.TotalStation.Tools.Common.MessageBoxing
{
    public class MessageBoxShower : IMessageBoxShower
    {
        public System.Windows.Forms.DialogResult Show(string text)
        {
            return System.Windows.Forms.MessageBox.Show(text);
        }

        public System.Windows.Forms.DialogResult Show(
          string text,
          string caption,
          System.Windows.Forms.MessageBoxButtons buttons,
          System.Windows.Forms.MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
