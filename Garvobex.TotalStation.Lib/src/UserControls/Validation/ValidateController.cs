/*
 * Keeps validation rules per control and shows failures with an ErrorProvider icon to the left of
 * the control. Each Attach adds one rule and hooks the control's Validating event, so leaving the
 * control runs ValidateControl for it. ValidateControls checks every rule, then raises Validating
 * so that subscribers can name extra invalid text boxes. Those text boxes get the messages of
 * their registered rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.UserControls.Validation
{
    public class ValidateController
    {
        public event ValidateEventHander Validating;

        private readonly ErrorProvider _errorProvider;
        private readonly List<ValidateInfo> _validateInfoList = new List<ValidateInfo>();

        public ValidateController()
        {
            _errorProvider = new ErrorProvider()
            {
                BlinkStyle = ErrorBlinkStyle.NeverBlink
            };
        }

        private IEnumerable<ValidateInfo> GetValidateInfos(Control control)
        {
            // A control may have several rules; they are returned lazily, in the order they were
            // attached.
            return _validateInfoList.Where(o => o.Control == control);
        }

        private void OnValidatingControl(object sender, CancelEventArgs e)
        {
            if (sender != null)
            {
                // e.Cancel is never set, so focus still leaves an invalid control; only the icon
                // is shown.
                ValidateControl((Control) sender);
            }
        }

        public void SetErrorMessageForExistingControl(Control control, string errorMessage)
        {
            // Single throws unless the control has exactly one rule.
            var validateControl = _validateInfoList.Single(o => o.Control == control);
            validateControl.ErrorMessage = errorMessage;
        }

        public void AttachRequiredField(Control control, string errorMessage, bool trimBlanks = true)
        {
            var validateInfo = new ValidateInfo()
            {
                Control = control,
                ErrorMessage = errorMessage,
                IsRequiredField = true,
                TrimBlanks = trimBlanks
            };
            AddValidateInfo(validateInfo, control);
        }

        public void Attach(Control control, string regexPattern, string errorMessage, bool requiredField = true, bool trimBlanks = true)
        {
            // The plain regex overload never replaces commas.
            Attach(control, false, regexPattern, errorMessage, requiredField, trimBlanks);
        }
    
        public void Attach(Control control, Action<Control, CancelEventArgs> customValidator, string errorMessage, bool requiredField = true, bool trimBlanks = true)
        {
            var customValidateInfo = new CustomValidateInfo()
            {
                Control = control,
                CustomValidator = customValidator,
                ErrorMessage = errorMessage,
                IsRequiredField = requiredField,
                TrimBlanks = trimBlanks
            };
            AddValidateInfo(customValidateInfo, control);
        }

        public void Attach(Control control, bool replaceComma, string regExPattern, string errorMessage, bool requiredField = true, bool trimBlanks = true)
        {
            var validateInfo = new RegularExpressionValidateInfo()
            {
                Control = control,
                ReplaceComma = replaceComma,
                RegularExpression = regExPattern,
                ErrorMessage = errorMessage,
                IsRequiredField = requiredField,
                TrimBlanks = trimBlanks
            };
            
            AddValidateInfo(validateInfo, control);
        }

        private void AddValidateInfo(ValidateInfo validateInfo, Control control)
        {
            _validateInfoList.Add(validateInfo);
            _errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
            // Removing before adding keeps a single subscription per control, however many rules
            // are attached.
            control.Validating -= OnValidatingControl;
            control.Validating += OnValidatingControl;
        }

        public bool ValidateControls()
        {
            var result = true;
            // Clears earlier icons so that only the failures from this run remain.
            ClearErrors();

            foreach (var validateInfo in _validateInfoList)
            {
                // Every rule is checked, with no early exit; if a control has two failing rules,
                // the later message replaces the earlier one.
                if (Validate(validateInfo) == false)
                {
                    SetErrorStatus(validateInfo);
                    result = false;
                }
            }

            if (Validating != null)
            {
                var validateEventArgs = new ValidateEventArgs();
                Validating(this, validateEventArgs);
                
                // Any listed text box fails the whole result, even one with no registered rule.
                if (validateEventArgs.InvalidTextBoxes.Count > 0)
                {
                    result = false;
                }

                foreach (var invalidTextBox in validateEventArgs.InvalidTextBoxes)
                {
                    // A text box with no registered rule gets no icon, because no message exists
                    // for it.
                    foreach (var validateInfo in GetValidateInfos(invalidTextBox))
                    {
                        SetErrorStatus(validateInfo);
                    }
                }
            }

            return result;
        }

        private void SetErrorStatus(ValidateInfo validateInfo)
        {
            _errorProvider.SetError(validateInfo.Control, validateInfo.ErrorMessage);
        }

        private bool Validate(ValidateInfo validateInfo)
        {
            return validateInfo.Validate();
        }

        public bool ValidateControl(Control control)
        {
            foreach (var validateInfo in GetValidateInfos(control))
            {
                if (Validate(validateInfo) == false)
                {
                    SetErrorStatus(validateInfo);
                    // Stops at the first failing rule, so later rules for the control are not
                    // evaluated.
                    return false;
                }
            }

            // An empty message removes the control's error icon.
            _errorProvider.SetError(control, "");
            return true;
        }

        public void ClearError(Control control)
        {
            _errorProvider.SetError(control, "");
        }

        public void ClearErrors()
        {
            // A control with several rules is cleared once for each of them.
            foreach (var validateInfo in _validateInfoList)
            {
                _errorProvider.SetError(validateInfo.Control, "");
            }
        }
    }
}
