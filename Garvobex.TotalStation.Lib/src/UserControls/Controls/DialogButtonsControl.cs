using System;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.UserControls.Controls
{
    /// <summary>
    /// The OK, Cancel and Apply buttons at the foot of a dialog, right-aligned, with an optional
    /// separator line above them. Cancel closes a modal dialog by itself; OK leaves closing to the
    /// dialog, which can refuse invalid input.
    /// </summary>
    public partial class DialogButtonsControl : UserControl
    {
        public event EventHandler OkButtonClicked;
        public event EventHandler CancelButtonClicked;
        public event EventHandler ApplyButtonClicked;

        public DialogButtonsControl()
        {
            InitializeComponent();
            buttonApply.Text = Properties.Resources.APPLY;
            buttonCancel.Text = Properties.Resources.CANCEL;
        }

        /// <summary>
        /// For the dialog's AcceptButton, so Enter clicks OK.
        /// </summary>
        public Button OkButton
        {
            get { return buttonOk; }
        }

        /// <summary>
        /// For the dialog's CancelButton, so Esc clicks Cancel.
        /// </summary>
        public Button CancelButton
        {
            get { return buttonCancel; }
        }

        public bool ApplyButtonVisible
        {
            get { return buttonApply.Visible; }
            set { buttonApply.Visible = value; }
        }

        public bool LineDelimiterVisible
        {
            get { return lineDelimiter.Visible; }
            set { lineDelimiter.Visible = value; }
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            if (OkButtonClicked != null)
            {
                OkButtonClicked(this, e);
            }
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            if (CancelButtonClicked != null)
            {
                CancelButtonClicked(this, e);
            }
        }

        private void OnApplyButtonClick(object sender, EventArgs e)
        {
            if (ApplyButtonClicked != null)
            {
                ApplyButtonClicked(this, e);
            }
        }
    }
}
