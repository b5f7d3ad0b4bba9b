// Stands in for the maker's shared library Atlas.Common (its WPF helpers).
using System;

namespace Atlas.Common.Wpf.Validation.BusinessRules
{
    /// <summary>
    /// Checks that a value is a server address: a well-formed absolute URI, or a host name or IP
    /// address on its own. A disabled rule passes every value.
    /// </summary>
    public class UriValidationRule
    {
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Null when the value passes, otherwise the error text.
        /// </summary>
        public string Validate(string value)
        {
            if (!IsEnabled)
            {
                return null;
            }

            var text = value == null ? string.Empty : value.Trim();
            if (Uri.IsWellFormedUriString(text, UriKind.Absolute) || Uri.CheckHostName(text) != UriHostNameType.Unknown)
            {
                return null;
            }

            return "'" + text + "' is not a valid server address.";
        }
    }
}
