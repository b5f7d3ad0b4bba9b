// Stands in for the maker's shared library Atlas.Common (its WPF helpers).
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Atlas.Common.Wpf.Extensions
{
    public static class ValidationExtensions
    {
        /// <summary>
        /// True if no element under root (root included) has a validation error and no element's
        /// data context reports an error through IDataErrorInfo.
        /// </summary>
        public static bool IsValid(this DependencyObject root, ValidationMode mode)
        {
            if (System.Windows.Controls.Validation.GetHasError(root))
            {
                return false;
            }

            var element = root as FrameworkElement;
            var errorInfo = element == null ? null : element.DataContext as IDataErrorInfo;
            if (errorInfo != null && !string.IsNullOrEmpty(errorInfo.Error))
            {
                return false;
            }

            return LogicalTreeHelper.GetChildren(root).OfType<DependencyObject>().All(child => child.IsValid(mode));
        }
    }
}
