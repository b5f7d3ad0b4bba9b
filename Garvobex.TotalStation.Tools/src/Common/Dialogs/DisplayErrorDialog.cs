using System;
using System.Drawing;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Properties;
using LibResources = Garvobex.TotalStation.Lib.Properties.Resources;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Shows a failed measurement: the information text, the instrument's error message, the
    /// return code when the message asks for it, and the stack trace under Details.
    /// </summary>
    public partial class DisplayErrorDialog : Form
    {
        private readonly int _shrinkSize;

        public DisplayErrorDialog(UserFriendlyErrorMessage userFriendlyErrorMessage)
        {
            InitializeComponent();
            Text = Resources.ERROR;
            pictureBoxError.Image = SystemIcons.Error.ToBitmap();
            labelGeneralMessage.Text = LibResources.MEASURE_FAILED_MESSAGE;
            buttonDetails.Text = Resources.DETAILS;
            buttonDetails.Image = Resources.arrow_down;
            buttonClose.Text = Resources.CLOSE;

            // The details box starts collapsed; it and its 10 px gap are taken off the height.
            _shrinkSize = textBoxDetails.Height + 10;
            textBoxDetails.Visible = false;
            Height -= _shrinkSize;

            // A message type that reports an error without a message shows the general text only.
            labelInfo.Text = userFriendlyErrorMessage?.Info;
            labelErrorMessage.Text = userFriendlyErrorMessage?.ErrorMessage;
            labelReturnCode.Text = userFriendlyErrorMessage?.ReturnCode;
            labelReturnCode.Visible = userFriendlyErrorMessage != null && userFriendlyErrorMessage.ShowReturnCode;
            textBoxDetails.Text = userFriendlyErrorMessage?.StackTrace;
            buttonDetails.Visible = !string.IsNullOrEmpty(textBoxDetails.Text);
        }

        private void OnDetailsClick(object sender, EventArgs e)
        {
            if (textBoxDetails.Visible)
            {
                textBoxDetails.Visible = false;
                Height -= _shrinkSize;
                buttonDetails.Image = Resources.arrow_down;
            }
            else
            {
                textBoxDetails.Visible = true;
                Height += _shrinkSize;
                buttonDetails.Image = Resources.arrow_up;
            }
        }
    }
}
