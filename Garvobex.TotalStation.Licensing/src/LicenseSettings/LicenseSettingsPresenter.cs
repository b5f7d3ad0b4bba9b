/*
 * Edits license server settings in a modal dialog: the presenter copies a
 * CommonLicenseHandlerSettings into the view model, shows the view, and on confirmation writes the
 * edited values back into that same settings object. Initialize must run before Confirm, because
 * Confirm writes into the stored settings; Cancel leaves them unchanged.
 */
namespace Garvobex.TotalStation.Licensing.LicenseSettings
{
    using System.Windows;
    using System.Windows.Interop;

    using Atlas.Common.Extensions;
    using Atlas.Common.Wpf.Extensions;

    public class LicenseSettingsPresenter
    {
        protected readonly LicenseSettingsView View;
        private readonly LicenseSettingsViewModel _viewModel;
        private CommonLicenseHandlerSettings _settings;

        public LicenseSettingsPresenter(
            LicenseSettingsView view,
            LicenseSettingsViewModel viewModel)
        {
            View = view;
            _viewModel = viewModel;

            _viewModel.Presenter = this;
            View.ViewModel = _viewModel;
        }

        public LicenseSettingsPresenter()
            : this(new LicenseSettingsView(), new LicenseSettingsViewModel())
        {
        }

        public void Initialize(CommonLicenseHandlerSettings settings)
        {
            _settings = settings;
            _viewModel.LicenseServer = _settings.LicenseServer;
            _viewModel.UseLicenseServer = _settings.UseLicenseServer;
        }

        public bool ShowDialog()
        {
            View.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Value unwraps the nullable result of Window.ShowDialog, which Confirm sets to true
            // and Cancel to false.
            return View.ShowDialog().Value;
        }

        public bool ShowDialog(Window owner)
        {
            View.Owner = owner;
            return ShowTheDialog();
        }

        /// <summary>
        /// Shared by both owner overloads; the caller sets the owner first, so centering uses it.
        /// </summary>
        protected bool ShowTheDialog()
        {
            View.ShowInTaskbar = false;
            View.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            return View.ShowDialog().Value;
        }

        public void Confirm()
        {
            // Values are copied back only after user-driven validation passes; otherwise the
            // dialog stays open and shows the error.
            if (View.IsValid(ValidationMode.UserDriven))
            {
                _settings.LicenseServer = _viewModel.LicenseServer;
                _settings.UseLicenseServer = _viewModel.UseLicenseServer;
                View.DialogResult = true;
                View.Close();
            }
            else
            {
                View.ShowValidationError();
            }
        }

        public void Cancel()
        {
            // The settings object is not touched, so the caller keeps its previous values.
            View.DialogResult = false;
            View.Close();
        }
    }
}
