/*
 * Carries the list that Validating subscribers fill with text boxes they judge invalid; each event
 * receives a new, empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.UserControls.Validation
{
    public class ValidateEventArgs : EventArgs
    {
        public List<TextBox> InvalidTextBoxes
        {
            get { return _invalidTextBoxes; }
        }

        private readonly List<TextBox> _invalidTextBoxes = new List<TextBox>();
    }
}
