using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common.Wizard
{
    /// <summary>
    /// One wizard page. It drives navigation only by raising these events.
    /// </summary>
    public interface IControl
    {
        Control UIControl { get; }

        /// <summary>
        /// Buttons the host shows for this page.
        /// </summary>
        IEnumerable<Button> Buttons { get; }

        // call when activating the control
        void Initialize();

        // fired when needing the next control in the wizard
        event Action<IControl> NextControlRequestedEvent;

        // fired when need to cancel everything and close the wizard
        event Action CancelRequestedEvent;

        // call when finished and want the host to do the last control
        event Action FinishedRequestedEvent;

        // call when wanting to backtrack to the previous control
        event Action PreviousRequestedEvent;
    }
}
