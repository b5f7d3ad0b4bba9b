// Stands in for the maker's shared library Atlas.Common (its WPF helpers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace Atlas.Common.Wpf.Controls.ValidationMessaging
{
    /// <summary>
    /// Shows the current validation errors in a popup below a control for a while.
    /// </summary>
    public static class ValidationMessage
    {
        private static readonly ConditionalWeakTable<FrameworkElement, Popup> Popups = new ConditionalWeakTable<FrameworkElement, Popup>();

        public static void ShowPopup(FrameworkElement target, int durationMs)
        {
            HidePopupIfOpen(target);

            var popup = new Popup
            {
                PlacementTarget = target,
                Placement = PlacementMode.Bottom,
                StaysOpen = true,
                Child = new Border
                {
                    Background = Brushes.LightYellow,
                    BorderBrush = Brushes.Red,
                    BorderThickness = new Thickness(1),
                    Padding = new Thickness(4),
                    Child = new TextBlock { Text = GetErrorText(target) }
                }
            };
            Popups.Add(target, popup);
            popup.IsOpen = true;

            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(durationMs) };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                popup.IsOpen = false;
            };
            timer.Start();
        }

        public static void HidePopupIfOpen(FrameworkElement target)
        {
            Popup popup;
            if (Popups.TryGetValue(target, out popup))
            {
                popup.IsOpen = false;
                Popups.Remove(target);
            }
        }

        /// <summary>
        /// The errors of the data context and of every binding in the target's window.
        /// </summary>
        private static string GetErrorText(FrameworkElement target)
        {
            var errors = new List<string>();

            var errorInfo = target.DataContext as IDataErrorInfo;
            if (errorInfo != null && !string.IsNullOrEmpty(errorInfo.Error))
            {
                errors.Add(errorInfo.Error);
            }

            CollectBindingErrors((DependencyObject)Window.GetWindow(target) ?? target, errors);

            return string.Join(Environment.NewLine, errors.Distinct());
        }

        private static void CollectBindingErrors(DependencyObject element, List<string> errors)
        {
            errors.AddRange(System.Windows.Controls.Validation.GetErrors(element).Select(error => Convert.ToString(error.ErrorContent)));
            foreach (var child in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>())
            {
                CollectBindingErrors(child, errors);
            }
        }
    }
}
