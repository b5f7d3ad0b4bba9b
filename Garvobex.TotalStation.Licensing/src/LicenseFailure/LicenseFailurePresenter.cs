/*
 * Drives the dialog shown when a license check fails. Initialize builds the view and view model
 * and links them, and SetDialogSettings sets the buttons, owner and title. ShowDialog then blocks
 * and maps the outcome to Cancel, Demo or Retry. The view's commands call Retry, ServerSettings,
 * Demo and Cancel, which set the view's DialogResult and close it. Initialize must run before any
 * other method, and SetDialogSettings before ShowDialog.
 */
using System.Windows;
using Atlas.Common.Wpf;
using Garvobex.TotalStation.Licensing.LicenseSettings;
using Garvobex.TotalStation.Licensing.Properties;

namespace Garvobex.TotalStation.Licensing.LicenseFailure
{
    /// <summary>
    /// Per-dialog options, copied to the view model and presenter by SetDialogSettings.
    /// </summary>
    public class LicenseFailureDialogSettings
    {
        public bool ShowServerButton { get; set; }
        public bool ShowDemoButton { get; set; }
        public string Title { get; set; }
        public Window Owner { get; set; }
    }

    public class LicenseFailurePresenter
    {
        private LicenseFailureView _view;
        private LicenseFailureViewModel _viewModel;

        private CommonLicenseHandlerSettings _settings;
        /// <summary>
        /// Only Demo sets this. Otherwise it keeps its default and an accepted dialog returns
        /// Retry.
        /// </summary>
        private LicenseResult _licenseResult;
        private Window _owner;
        private string _title;

        public void Initialize(CommonLicenseHandlerSettings settings)
        {
            this._settings = settings;

            this._view = new LicenseFailureView();
            this._viewModel = new LicenseFailureViewModel();

            this._view.ViewModel = this._viewModel;
            this._viewModel.Presenter = this;
        }

        public void SetDialogSettings(LicenseFailureDialogSettings licenseFailureDialogSettings)
        {
            this._viewModel.ShowServerButton = licenseFailureDialogSettings.ShowServerButton;
            this._viewModel.ShowDemoButton = licenseFailureDialogSettings.ShowDemoButton;
            this._owner = licenseFailureDialogSettings.Owner;
            this._title = licenseFailureDialogSettings.Title;
        }

        public LicenseFailureDialogResult ShowDialog()
        {
            // Centres on the screen unless an owner is given, in which case it centres on the
            // owner.
            this._view.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            if (this._owner != null)
            {
                this._view.Owner = this._owner;
                this._view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            if (this._title != null)
            {
                this._view.Title = this._title;
            }

            var dialogResult = this._view.ShowDialog();
            // A false result, as set by Cancel, maps to Cancel. Any accepted close is then either
            // Demo or Retry.
            if (dialogResult == false)
            {
                return LicenseFailureDialogResult.Cancel;
            }

            if (this._licenseResult == LicenseResult.DemoLicense)
            {
                return LicenseFailureDialogResult.Demo;
            }
            else
            {
                return LicenseFailureDialogResult.Retry;
            }
        }

        public void Retry()
        {
            this._view.DialogResult = true;
            this._view.Close();
        }

        /// <summary>
        /// Opens the license settings dialog over this one. If the settings are confirmed, this
        /// dialog closes as Retry so the caller can check the license again.
        /// </summary>
        public void ServerSettings()
        {
            var licenseSettingsPresenter = new LicenseSettingsPresenter();
            licenseSettingsPresenter.Initialize(this._settings);

            bool dialogResult;

            if (this._view != null)
            {
                dialogResult = licenseSettingsPresenter.ShowDialog(this._view);
            }
            else
            {
                dialogResult = licenseSettingsPresenter.ShowDialog();
            }

            if (dialogResult)
            {
                this.Retry();
            }
        }

        public void Demo()
        {
            // Asks for confirmation first. Declining leaves the failure dialog open.
            var confirmation = MessageBox.Show(Resources.RUNNING_DEMO_LICENSE_EXPORTING_IS_DISABLED_FOR_ALL_PUBLIC_FORMATS, this._settings.ProductName + ' ' + Resources.DEMO, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);

            if (confirmation == MessageBoxResult.OK)
            {
                // Stored before closing so that ShowDialog, resuming after the modal loop, returns
                // Demo.
                this._licenseResult = LicenseResult.DemoLicense;
                this._view.DialogResult = true;
                this._view.Close();
            }
        }

        public void Cancel()
        {
            this._view.DialogResult = false;
            this._view.Close();
        }
    }
}
