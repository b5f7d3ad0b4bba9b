/*
 * Declares the delegate signature for validation events carrying ValidateEventArgs.
 */
#region using

using System.Windows.Forms;

#endregion

namespace Garvobex.TotalStation.Lib.UserControls.Validation
{
    public delegate void ValidateEventHander(object sender, ValidateEventArgs e);
}
