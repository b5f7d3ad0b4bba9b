/*
 * The base rule: a control passes unless it is required and its text is empty, optionally after
 * trimming. The subclasses call this first and then add their own checks.
 */
using System.Windows.Forms;

namespace Garvobex.TotalStation.Lib.UserControls.Validation
{
    internal class ValidateInfo
    {
        #region Properties

        public Control Control { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsRequiredField { get; set; }
        public bool TrimBlanks { get; set; }
      
        #endregion

        #region Methods

        public virtual bool Validate()
        {
            var s = Control.Text;

            if (TrimBlanks)
            {
                s = s.Trim();
            }

            // Example: with both flags set, "  " trims to "" and fails; a field that is not
            // required always passes.
            return !IsRequiredField || s != "";
        }
        
        #endregion
    }
}
