/*
 * Runs delegates on the form's UI thread, calling them directly when already on it.
 */
using Atlas.Common.ManagerUtils;
using System;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common
{
    public class WinformsInvokeHandler : IInvokeHandler
    {
        private readonly Form _form;

        public WinformsInvokeHandler(Form form)
        {
            _form = form;
        }

        public void Invoke(Action methodDelegate)
        {
            if (_form.InvokeRequired)
            {
                _form.Invoke(methodDelegate);
            }
            else
            {
                // DynamicInvoke wraps any exception the delegate throws in a
                // TargetInvocationException.
                methodDelegate.DynamicInvoke();
            }
        }

        public void BeginInvoke(Action methodDelegate)
        {
            if (_form.InvokeRequired)
            {
                // Off the UI thread this queues the call and returns at once; on it, the delegate
                // runs synchronously before returning.
                _form.BeginInvoke(methodDelegate);
            }
            else
            {
                methodDelegate.DynamicInvoke();
            }
        }

        public IWin32Window ParentWindowHandle
        {
            get { return _form; }
        }
    }
}
