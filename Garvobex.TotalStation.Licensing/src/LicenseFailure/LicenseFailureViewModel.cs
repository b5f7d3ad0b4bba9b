/*
 * View model for the license failure dialog. Each command forwards to the matching presenter
 * method, and two flags decide which optional buttons the view shows. Presenter must be set before
 * any command runs, because the lambdas read it only when invoked.
 */
using Atlas.Common.Wpf.Commands;
using Atlas.Common.Wpf.ViewModels;

namespace Garvobex.TotalStation.Licensing.LicenseFailure
{
    public class LicenseFailureViewModel : ViewModelBase
    {
        public LicenseFailurePresenter Presenter { get; set; }

        public System.Windows.Input.ICommand RetryCommand { get; }
        public System.Windows.Input.ICommand ServerSettingsCommand { get; }
        public System.Windows.Input.ICommand DemoCommand { get; }
        public System.Windows.Input.ICommand CancelCommand { get; }

        public LicenseFailureViewModel()
        {
            // The lambdas read Presenter when they run, so it can be assigned after construction,
            // as LicenseFailurePresenter.Initialize does.
            this.RetryCommand = new DelegateCommand(() => Presenter.Retry());
            this.ServerSettingsCommand = new DelegateCommand(() => Presenter.ServerSettings());
            this.DemoCommand = new DelegateCommand(() => Presenter.Demo());
            this.CancelCommand = new DelegateCommand(() => Presenter.Cancel());
        }

        public bool ShowServerButton { get; set; }

        public bool ShowDemoButton { get; set; }
    }
}
