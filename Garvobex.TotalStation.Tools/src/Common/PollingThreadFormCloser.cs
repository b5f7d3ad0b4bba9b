/*
 * Delays a form's close until a join action finishes on a background thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common
{
    public class PollingThreadFormCloser
    {
        private bool _joiningThreadsStarted;
        private bool _joiningThreadsFinished;
        private Form _form;
        private Action _joinThreadsAction;

        public void SafeCloseWhenFormClosing(IMainForm form, Action joinThreadsAction)
        {
            _joinThreadsAction = joinThreadsAction;
            _form = form as Form;

            if (_form == null)
            {
                throw new ArgumentException("Parameter is of wrong type", "form");
            }

            _form.Closing += OnFormClosing;
        }

        void OnFormClosing(object sender, CancelEventArgs e)
        {
            // The first close attempt starts the joining thread once; later attempts made while it
            // runs start nothing more.
            if (!_joiningThreadsStarted)
            {
                _joiningThreadsStarted = true;
                var thread = new System.Threading.Thread(CloseFormThread);
                thread.Start();
            }

            if (!_joiningThreadsFinished)
            {
                // Cancels every close, the first one included, until the worker marks joining as
                // finished.
                e.Cancel = true;
            }
        }

        private void CloseFormThread()
        {
            _joinThreadsAction.Invoke();
            // Invoke blocks the worker until the UI thread sets the flag and calls Close again,
            // which now gets through the handler without being cancelled.
            _form.Invoke(new MethodInvoker(() =>
            {
                _joiningThreadsFinished = true;
                _form.Close();
            }));
        }
    }
}
