using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common.Wizard
{
    /// <summary>
    /// Wizard window. It drives a Controller from the start page, shows the current page with its
    /// buttons, and closes with OK when the wizard finishes or Cancel when it is cancelled.
    /// </summary>
    public partial class DialogHost : Form, IHost
    {
        private readonly Controller _controller;
        private Control _page;

        /// <summary>
        /// The buttons of the page on show, so their enable events can be detached when the page
        /// changes; a page reached again gets fresh buttons.
        /// </summary>
        private readonly Dictionary<Button, System.Windows.Forms.Button> _shownButtons = new Dictionary<Button, System.Windows.Forms.Button>();

        public DialogHost(IControl startControl)
        {
            InitializeComponent();
            _controller = new Controller(startControl) { Host = this };
            ShowControl(_controller.CurrentControl);
        }

        public void WizardControlChanged(IControl previousControl, IControl newControl)
        {
            ShowControl(newControl);
        }

        public void WizardControlFinished(IControl control)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void WizardControlCancelled(IControl control)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ShowControl(IControl control)
        {
            RemoveButtons();
            if (_page != null)
            {
                _page.SizeChanged -= OnPageSizeChanged;
            }
            panelPage.Controls.Clear();

            _page = control.UIControl;
            _page.Location = new Point(0, 0);
            panelPage.Controls.Add(_page);
            // A page shown after the window is up is scaled only once it gets its handle, so the
            // window follows its size from then on.
            _page.SizeChanged += OnPageSizeChanged;

            // The buttons flow from the right, so they are added last first to keep the page's
            // order from left to right.
            foreach (Button wizardButton in control.Buttons.Reverse())
            {
                AddButton(wizardButton);
            }

            FitToPage();
        }

        private void OnPageSizeChanged(object sender, EventArgs e)
        {
            FitToPage();
        }

        private void FitToPage()
        {
            ClientSize = new Size(Math.Max(_page.Width, flowLayoutPanelButtons.PreferredSize.Width),
                _page.Height + flowLayoutPanelButtons.Height);
        }

        private void AddButton(Button wizardButton)
        {
            var button = new System.Windows.Forms.Button
            {
                Text = wizardButton.Text,
                AutoSize = true,
                MinimumSize = new Size(89, 23),
                UseVisualStyleBackColor = true
            };
            button.Click += (sender, args) => wizardButton.ClickAction();
            wizardButton.EnableEvent += OnWizardButtonEnableEvent;
            _shownButtons.Add(wizardButton, button);
            flowLayoutPanelButtons.Controls.Add(button);

            if (wizardButton.IsDefaultButton)
            {
                AcceptButton = button;
            }

            if (wizardButton.IsCancelButton)
            {
                CancelButton = button;
            }
        }

        private void RemoveButtons()
        {
            foreach (Button wizardButton in _shownButtons.Keys)
            {
                wizardButton.EnableEvent -= OnWizardButtonEnableEvent;
            }

            _shownButtons.Clear();
            flowLayoutPanelButtons.Controls.Clear();
            AcceptButton = null;
            CancelButton = null;
        }

        private void OnWizardButtonEnableEvent(Button wizardButton, bool enabled)
        {
            System.Windows.Forms.Button button;
            if (_shownButtons.TryGetValue(wizardButton, out button))
            {
                button.Enabled = enabled;
            }
        }
    }
}
