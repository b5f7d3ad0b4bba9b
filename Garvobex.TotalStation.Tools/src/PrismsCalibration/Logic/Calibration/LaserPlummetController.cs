/*
 * Turns the instrument's laser plummet on, and a timer turns it off again after ten minutes. The
 * lock, the on flag and the timer are static, so all instances share them. Creating a new
 * controller stops and disposes the previous timer and resets the flag. Calling TurnOnLaserPlummet
 * again while the laser is on does nothing.
 */
using System.Timers;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
	public class LaserPlummetController
	{
		private static readonly object _threadLock = new object();

		private static bool _isLaserPlummetTurnedOn;
		private readonly ITotalStation _totalStation;
		private static Timer _timer;

		public LaserPlummetController(ITotalStation totalStation)
		{
			lock (_threadLock)
			{
				_timer?.Stop();
				_timer?.Dispose();
				_timer = new Timer();
				_totalStation = totalStation;
				_isLaserPlummetTurnedOn = false;
			}
		}

		public void TurnOnLaserPlummet()
		{
			lock (_threadLock)
			{
				if (_isLaserPlummetTurnedOn) return;

				_totalStation.InitiateInclinationCheckAndTurnOnLaserLot();
				_isLaserPlummetTurnedOn = true;
				
				// _timer sets to 10 minutes preferably 
				_timer.Interval = 600000;
				_timer.Elapsed += OnTimerElapsed;
				_timer.Start();
			}
		}
		private void OnTimerElapsed(object sender, ElapsedEventArgs e)
		{
			TurnOffLaserPlummet();
		}

		public void TurnOffLaserPlummet()
		{
			lock (_threadLock) {
				// stop timer
				_timer.Stop();
				// turn off laser
				try {
					// Instrument errors are swallowed here, so the flag is cleared even when this
					// call fails.
					_totalStation.TurnOffLaserLot();
				} catch {
					// maybe an error occured, but still might be on?
				}
				_isLaserPlummetTurnedOn = false;
			}
		}
	}
}
