/*
 * Lets the user switch the instrument's laser pointer on and off from the menu, and switches it
 * off again automatically after a fixed time. TurnOn asks for confirmation, turns the laser on and
 * restarts a Windows Forms timer. The timer's tick goes through the same turn-off path as the
 * menu. TurnOffOnConnect and ResetTurnOffTimerOnDisconnect keep that timer in step with connection
 * changes. Failures are logged, and user-started actions also show them in message boxes.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common
{
    public class LaserPointerPresenter
    {
        /// <summary>
        /// The form supplies the total station on every call, so the presenter acts on whichever
        /// instrument is connected at that moment.
        /// </summary>
        private readonly IMainForm _mainForm;
        private readonly ILogger _logger;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the tick handler can show message
        /// boxes directly.
        /// </summary>
        private readonly Timer _timer;

        public LaserPointerPresenter(IMainForm mainForm, ILogger logger)
        {
            _mainForm = mainForm;
            _logger = logger;
            _timer = new Timer();
            _timer.Stop();
            // The interval is the same constant that OnTime reports, so the automatic turn-off
            // delay matches the seconds shown to the user.
            _timer.Interval = Globals.LaserOnTimeInMilliSeconds;
            _timer.Tick += OnTimerTick;
        }

        /// <summary>
        /// Whole seconds for the user message; integer division truncates, so 30000 ms gives 30 and
        /// 1500 ms gives 1.
        /// </summary>
        public int OnTime => Globals.LaserOnTimeInMilliSeconds / 1000;
        
        private bool HasLaserPointerCapabilities()
        {
            return _mainForm.TotalStation.Capabilities.HasLaserPointer;
        }

        private void OnTimerTick(object sender, EventArgs eventArgs)
        {
            // Passing true only changes the source word in the log lines; the capability check and
            // the error box still apply on this path.
            TurnOffLaser(true);
        }

        public void TurnOn()
        {
            // Checked before the confirmation dialog, so the user is never asked to confirm on an
            // instrument without a laser pointer.
            if (!HasLaserPointerCapabilities())
            {
                ShowMessageNoLaserPointer();
                return;
            }

            TurnOnLaserPointerDialog_ dialog = new TurnOnLaserPointerDialog_();
            if (dialog.ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            ITotalStation totalStation = _mainForm.TotalStation;
            try
            {
                totalStation.TurnOnLaserPointer(false);
            }
            catch
            {
                // Any exception counts as a failure; the method returns before the timer starts,
                // so no automatic turn-off is scheduled.
                _logger.LogSeparatorAndLine("Error turning on laser pointer.");
                ShowLaserPointerErrorMessage(Resources.LASER_POINTER_ERROR_TURNING_ON_MESSAGE);
                return;
            }

            // Stop before Start restarts the countdown, so a second turn-on while the laser is
            // already on gets a full new interval rather than the remainder.
            _timer.Stop();
            _timer.Start();
            ShowLaserPointerInfoMessage(Resources.LASER_POINTER_HAS_BEEN_TURNED_ON_MESSAGE + " " + OnTime + " " + Resources.SECONDS + ".");
            _logger.LogSeparatorAndLine("Laser pointer has been turned on, turn-off timer started.");
        }

        public void TurnOff()
        {
            TurnOffLaser(false);
        }

        private void TurnOffLaser(bool turningOffFromTimer)
        {
            if (!HasLaserPointerCapabilities())
            {
                ShowMessageNoLaserPointer();
                return;
            }

            ITotalStation totalStation = _mainForm.TotalStation;
            // Only used in the log text, to tell timer and menu turn-offs apart.
            string turnOffSource = turningOffFromTimer ? "timer" : "menu";
            // Stopped before the instrument call, so a pending tick is cancelled even when the
            // call below throws.
            _timer.Stop();
            try
            {
                totalStation.TurnOffLaserPointer();
            }
            catch
            {
                _logger.LogSeparatorAndLine($"Error turning off laser pointer from {turnOffSource}.");
                ShowLaserPointerErrorMessage(Resources.LASER_POINTER_ERROR_TURNING_OFF_MESSAGE);
                return;
            }
            _logger.LogSeparatorAndLine($"Laser pointer has been turned off from {turnOffSource}.");
        }

        public void ResetTurnOffTimerOnDisconnect()
        {
            // Only the countdown is cancelled; no command is sent to the instrument here.
            _timer.Stop();
        }

        public void TurnOffOnConnect()
        {
            // Returns silently, unlike TurnOn and TurnOff, which tell the user when there is no
            // laser pointer.
            if (!HasLaserPointerCapabilities())
            {
                return;
            }

            _timer.Stop();
            ITotalStation totalStation = _mainForm.TotalStation;
            try
            {
                // Failures on this path are only logged; no message box appears during connection.
                totalStation.TurnOffLaserPointer();
            }
            catch
            {
                _logger.LogSeparatorAndLine("Error turning off laser pointer on connect.");
                return;
            }
            _logger.LogSeparatorAndLine("Laser pointer has been turned off on connect.");
        }

        private void ShowMessageNoLaserPointer()
        {
            ShowLaserPointerInfoMessage(Resources.NO_LASER_POINTER_MESSAGE);
        }

        private void ShowLaserPointerInfoMessage(string message)
        {
            // The Asterisk icon shows as the information icon; the error variant below uses Hand,
            // the error icon.
            MessageBox.Show(message, Resources.LASER_POINTER_INFO_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ShowLaserPointerErrorMessage(string message)
        {
            MessageBox.Show(message, Resources.LASER_POINTER_ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }    

    }
}
