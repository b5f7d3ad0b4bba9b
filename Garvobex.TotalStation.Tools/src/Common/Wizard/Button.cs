/*
 * Describes one wizard button: its label, click action and default or cancel role. Enable and
 * Disable store nothing; they only raise EnableEvent with this button and the requested state, so
 * whichever subscriber renders the button applies it.
 */
using System;

namespace Garvobex.TotalStation.Tools.Common.Wizard
{
    public class Button
    {
        public Button(Action clickAction, string text, bool isDefaultButton = false, bool isCancelButton = false)
        {
            _clickAction = clickAction;
            _text = text;
            _isDefaultButton = isDefaultButton;
            _isCancelButton = isCancelButton;
        }

        public event Action<Button, bool> EnableEvent;

        private readonly Action _clickAction;

        private readonly string _text;
        public string Text => _text;

        private readonly bool _isDefaultButton;
        public bool IsDefaultButton => _isDefaultButton;

        private readonly bool _isCancelButton;
        public bool IsCancelButton =>_isCancelButton;

        public Action ClickAction => _clickAction;

        /// <summary>
        /// If no subscriber is attached the call does nothing, and a subscriber added later never
        /// sees earlier Enable or Disable calls.
        /// </summary>
        private void FireEnableEvent(bool value)
        {
            if (EnableEvent != null)
                EnableEvent.Invoke(this, value);
        }

        public void Enable()
        {
            FireEnableEvent(true);
        }

        public void Disable()
        {
            FireEnableEvent(false);
        }
    }
}
