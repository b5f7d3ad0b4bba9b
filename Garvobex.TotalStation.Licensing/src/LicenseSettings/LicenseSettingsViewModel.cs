/*
 * View model for the license settings dialog. It holds the server address and the choice of
 * whether to use a server, and validates the address as a URI through a rule registered with the
 * base class. OK and Cancel are forwarded to the presenter. The URI rule applies only while
 * UseLicenseServer is true.
 */
using System.Security.AccessControl;
using Atlas.Common.Wpf.Commands;
using Atlas.Common.Wpf.Validation.BusinessRules;
using Atlas.Common.Wpf.ViewModels;

namespace Garvobex.TotalStation.Licensing.LicenseSettings
{
    public class LicenseSettingsViewModel : ValidatingViewModelBase<LicenseSettingsViewModel>
    {
        private readonly UriValidationRule _serverUriValidationRule;

        public LicenseSettingsPresenter Presenter { get; set; }

        public System.Windows.Input.ICommand OkCommand { get; }
        public System.Windows.Input.ICommand CancelCommand { get; }

        public LicenseSettingsViewModel()
        {
            this.OkCommand = new DelegateCommand(() => Presenter.Confirm());
            this.CancelCommand = new DelegateCommand(() => Presenter.Cancel());

            this._serverUriValidationRule = new UriValidationRule();
            // Binding the rule through the expression makes it report its errors against
            // LicenseServer.
            this.AddValidationRule(this._serverUriValidationRule, x => x.LicenseServer);
        }

        private string _licenseServer;
        public string LicenseServer
        {
            get { return this._licenseServer; }
            set
            {
                this.Set(value, () => this.LicenseServer, x => this._licenseServer = x);
            }
        }

        private bool _useLicenseServer;
        public bool UseLicenseServer
        {
            get { return this._useLicenseServer; }
            set
            {
                // Toggling the rule with the flag means the address is checked only when a server
                // is used. The rule is switched before Set stores the new value.
                this._serverUriValidationRule.IsEnabled = value;
                this.Set(value, () => this.UseLicenseServer, x => this._useLicenseServer = x);
            }
        }

        public string DialogTitle { get; set; }
    }
}
