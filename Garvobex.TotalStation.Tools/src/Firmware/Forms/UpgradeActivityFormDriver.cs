/*
 * Shows the upgrade-activity form on its own thread with its own message loop, so the calling
 * thread stays free while the upgrade runs. Show starts that thread and blocks on an auto-reset
 * handle until the form has been created. Hide closes the form on its owning thread and drops the
 * reference, and Dispose simply calls Hide.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Firmware.Forms
{
    class UpgradeActivityFormDriver : IForm
    {
        private readonly EventWaitHandle _formCreated = new EventWaitHandle(false, EventResetMode.AutoReset);

        private UpgradeActivityForm _form;

        public void Show()
        {
            if(_form != null)
                return;

            new Thread(
                () =>
                {
                    try
                    {
                        _form = new UpgradeActivityForm();
                        _form.Show();
                    }
                    finally
                    {
                        // Setting the handle in finally releases the waiting Show even if creating
                        // or showing the form throws, so the caller cannot block forever.
                        _formCreated.Set();
                    }

                    Application.Run(_form);
                }
                ).Start();

            // Waiting here means _form has been assigned by the time Show returns.
            _formCreated.WaitOne();
        }

        public void Hide()
        {
            if(_form == null)
                return;

            // Close runs through Invoke on the form's own thread, which ends Application.Run
            // there.
            if(!_form.IsDisposed)
                _form.Invoke(
                    new Action(
                        () =>
                        _form.Close()
                        )
                    );
            _form = null;
        }

        public void Dispose()
        {
            Hide();
        }

    }

}
