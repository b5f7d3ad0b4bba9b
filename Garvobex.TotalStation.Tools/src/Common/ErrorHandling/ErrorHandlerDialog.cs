/*
 * Shows an unexpected-error dialog and records whether the user chose to continue or quit. The
 * constructor localizes the texts and starts the form collapsed, with the details box hidden.
 * ShowDialog(exceptionInfo, message) fills the box and a shortened message, then blocks until a
 * button sets ErrorDialogResult and closes the form.
 */
namespace Garvobex.TotalStation.Tools.Common.ErrorHandling
{
    using System;
    using System.Windows.Forms;

    public partial class ErrorHandlerDialog : Form
    {
        /// <summary>
        /// Height taken away while details are hidden; the Details button adds and removes this
        /// same amount, so the form returns to its collapsed size.
        /// </summary>
        private readonly int shrinkSize;

        public ErrorHandlerDialog()
        {
            this.InitializeComponent();
            this.labelGeneralMessage.Text = string.Format(Properties.Resources.GENERAL_ERROR_APPLICATION_, Application.ProductName);
            this.buttonDetails.Text = Properties.Resources.DETAILS;
            this.buttonContinue.Text = Properties.Resources.CONTINUE;
            this.buttonQuit.Text = Properties.Resources.QUIT;
            this.txtError.Visible = false;
            // With the designer's 276-pixel box this is 286: the box plus a 10-pixel gap.
            this.shrinkSize = this.txtError.Height + 10;
            this.Height -= this.shrinkSize;
            this.Text = Application.ProductName;
        }

        /// <summary>
        /// Set only by the Continue and Quit buttons; closing the window another way leaves its
        /// default value.
        /// </summary>
        public ErrorDialogResult ErrorDialogResult { get; private set; }

        public void ShowDialog(string exceptionInfo, string message)
        {
            this.txtError.Text = exceptionInfo;
            // Example: a 200-character message becomes its first 150 characters plus "...", 153 in
            // all. A null message throws on Length.
            var maxMessageLength = 150;

            if (message.Length > maxMessageLength)
            {
                message = message.Remove(maxMessageLength) + "...";
            }

            // Only "\n" is removed, so the "\r" of a "\r\n" pair stays.
            this.lblMessage.Text = message.Replace("\n", string.Empty);
            this.ShowDialog();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.ErrorDialogResult = ErrorDialogResult.Continue;
            this.Close();
        }

        private void buttonDetails_Click(object sender, EventArgs e)
        {
            if (this.txtError.Visible)
            {
                this.txtError.Visible = false;
                this.Height -= this.shrinkSize;
                this.buttonDetails.Image = Properties.Resources.arrow_down;
            }
            else
            {
                this.txtError.Visible = true;
                this.Height += this.shrinkSize;
                this.buttonDetails.Image = Properties.Resources.arrow_up;
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.ErrorDialogResult = ErrorDialogResult.Quit;
            this.Close();
        }
    }
}
