/*
 * Lets a WinForms Form own the dialog by attaching its window handle, then reuses the base
 * owner-centered display.
 */
namespace Garvobex.TotalStation.Licensing.LicenseSettings
{
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Interop;

    public class LicenseSettingsPresenterWinForms : LicenseSettingsPresenter
    {
        public LicenseSettingsPresenterWinForms(
            LicenseSettingsView view,
            LicenseSettingsViewModel viewModel)
            : base(view, viewModel)
        {
        }

        public bool ShowDialog(Form owner)
        {
            // Window.Owner accepts only a WPF Window, so the Form is linked through its handle.
            var interop = new WindowInteropHelper(View);
            interop.Owner = owner.Handle;

            return ShowTheDialog();
        }
    }
}
