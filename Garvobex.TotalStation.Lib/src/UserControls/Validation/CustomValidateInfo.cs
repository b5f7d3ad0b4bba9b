/*
 * Adds a caller-supplied check to the required-field rule. The delegate runs only after the base
 * check passes, and setting Cancel on the arguments it receives marks the control invalid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.UserControls.Validation
{
    internal class CustomValidateInfo : ValidateInfo
    {
        #region Properties

        public Action<Control, CancelEventArgs> CustomValidator { get; set; }

        #endregion

        #region Methods

        public override bool Validate()
        {
            if (!base.Validate())
            {
                return false;
            }

            var e = new CancelEventArgs();
            // CustomValidator must be assigned before Validate runs.
            CustomValidator(Control, e);
            return !e.Cancel;
        }

        #endregion
    }
}
