/*
 * Matches a control's text against a regular expression once the base required or blank check
 * passes. With ReplaceComma, every comma becomes a dot first, so "1,5" is matched as "1.5". A
 * pattern that cannot be built counts as a failed match.
 */
using System.Text.RegularExpressions;

namespace Garvobex.TotalStation.Lib.UserControls.Validation
{
    internal class RegularExpressionValidateInfo : ValidateInfo
    {
        #region Properties

        public string RegularExpression { get; set; }
        public bool ReplaceComma { get; set; }

        #endregion

        #region Methods

        public override bool Validate()
        {
            if (!base.Validate())
            {
                return false;
            }

            // Untrimmed text is used here; TrimBlanks applies only to the base emptiness check.
            var textToMatch = Control.Text;
            if (ReplaceComma)
            {
                textToMatch = textToMatch.Replace(",", ".");
            }

            // For a required field with an empty pattern, any non-empty text passes.
            if (IsRequiredField && RegularExpression == "")
            {
                return true;
            }

            try
            {
                var regex = new Regex(RegularExpression);
                // IsMatch searches for a match anywhere in the text, so a pattern must be anchored
                // to constrain the whole text.
                return regex.IsMatch(textToMatch);
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
