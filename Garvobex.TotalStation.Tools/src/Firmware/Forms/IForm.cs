using System;

namespace Garvobex.TotalStation.Tools.Firmware.Forms
{
    /// <summary>
    /// Interface to use instead of WinForms.Form and Windows.Window.
    /// </summary>
    public interface IForm : IDisposable
    {
        /// <summary>
        /// Show the dialog form.
        /// </summary>
        void Show();

        /// <summary>
        /// Hide (close) the dialog form.
        /// </summary>
        void Hide();
    }
}
