/*
 * Code-behind for the license settings window. The DataContext serves as the view model,
 * ShowValidationError pops a validation message at the OK button with the value 2000, and closing
 * the window hides that popup if it is open.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Atlas.Common.Wpf.Controls.ValidationMessaging;

namespace Garvobex.TotalStation.Licensing.LicenseSettings
{
    /// <summary>
    /// Interaction logic for LicenseSettingsView.xaml
    /// </summary>
    public partial class LicenseSettingsView
    {
        public LicenseSettingsView()
        {
            InitializeComponent();
            Closing += OnClosing;
        }
        void OnClosing(object sender, CancelEventArgs e)
        {
            ValidationMessage.HidePopupIfOpen(OkButton);
        }

        public LicenseSettingsViewModel ViewModel
        {
            get { return DataContext as LicenseSettingsViewModel; }
            set { DataContext = value; }
        }

        public void ShowValidationError()
        {
            ValidationMessage.ShowPopup(OkButton, 2000);
        }
    }
}
