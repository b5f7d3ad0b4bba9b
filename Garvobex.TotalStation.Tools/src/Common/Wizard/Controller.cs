/*
 * Drives wizard navigation between IControl pages by listening to the current page's request
 * events. Next pushes the current page on a stack and switches, Previous pops back, and both
 * notify Host with the old and new pages. Cancel and Finish only forward to Host. Host is set
 * after construction, so the start page is initialized before any Host exists.
 */
using System.Collections.Generic;

namespace Garvobex.TotalStation.Tools.Common.Wizard
{
    public class Controller
    {
        public Controller(IControl startControl)
        {
            SetCurrentControl(startControl);
        }

        /// <summary>
        /// The old page is unsubscribed before the new one is subscribed, so requests from pages
        /// that are no longer shown are ignored. Initialize runs after subscription, so requests
        /// raised during initialization are handled.
        /// </summary>
        private void SetCurrentControl(IControl control)
        {
            if (_currentControl != null)
            {
                _currentControl.NextControlRequestedEvent -= OnNextControlRequestedEvent; 
                _currentControl.FinishedRequestedEvent -= OnFinishedRequestedEvent;
                _currentControl.CancelRequestedEvent -= OnCancelRequestedEvent;
                _currentControl.PreviousRequestedEvent -= OnPreviousRequestedEvent;
            }

            _currentControl = control;

            if (_currentControl != null)
            {
                _currentControl.NextControlRequestedEvent += OnNextControlRequestedEvent; ;
                _currentControl.FinishedRequestedEvent += OnFinishedRequestedEvent;
                _currentControl.CancelRequestedEvent += OnCancelRequestedEvent;
                _currentControl.PreviousRequestedEvent += OnPreviousRequestedEvent;

                _currentControl.Initialize();
            }
        }

        private void OnPreviousRequestedEvent()
        {
            // On the first page the stack is empty, so Previous is ignored.
            if (_pastControls.Count == 0)
                return;

            IControl previousControl = _pastControls.Pop();
            IControl currentControl = _currentControl;

            SetCurrentControl(previousControl);

            if (Host != null)
                Host.WizardControlChanged(currentControl, previousControl);
        }

        /// <summary>
        /// Cancel and Finish leave the current page and the history stack unchanged; Host decides
        /// what follows.
        /// </summary>
        private void OnCancelRequestedEvent()
        {
            if (Host != null)
                Host.WizardControlCancelled(_currentControl);
        }

        private void OnFinishedRequestedEvent()
        {
            if (Host != null)
               Host.WizardControlFinished(_currentControl);
        }

        /// <summary>
        /// Example: start on A, go next to B: A is pushed and Host gets (A, B). Previous then pops
        /// A, leaving the stack empty, and Host gets (B, A).
        /// </summary>
        private void OnNextControlRequestedEvent(IControl nextControl)
        {
            IControl currentControl = _currentControl;
            _pastControls.Push(currentControl);
            SetCurrentControl(nextControl);

            if (Host != null)
                Host.WizardControlChanged(currentControl, nextControl);
        }

        private readonly Stack<IControl> _pastControls = new Stack<IControl>();

        private IControl _currentControl;
        public IControl CurrentControl => _currentControl;

        public IHost Host { get; set; }
    }
}
