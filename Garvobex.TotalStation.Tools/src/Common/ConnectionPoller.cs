/*
 * Polls a total station on a background thread: each poll opens the COM port if it is closed,
 * pings the station and raises PollingInfo with inclination, power, ATR training mode and
 * simulation state. Connected and Disconnected fire only when the tracked status changes, whether
 * from a poll succeeding or failing or from a manual disconnect request. StartPolling must run
 * before StopPolling, because StopPolling joins the thread that StartPolling creates.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System;
using System.Threading;

namespace Garvobex.TotalStation.Tools.Common
{
	public class ConnectionPoller
	{
		public delegate void PollingInfoEventHandler(PollingInfo pollingInfo);

		public event PollingInfoEventHandler PollingInfo;
		public event EventHandler Connected;
		public event EventHandler Disconnected;

		private readonly ITotalStation _totalStation;
		private readonly ILogger _logger;
		private readonly ToolsSettings _toolsSettings;
		private Thread _thread;
		private volatile bool _stop;
		private bool _lastStatusWasconnected;
		private volatile bool _doDisconnection;
		private bool _isFirstPing = true;
		public ConnectionPoller(ITotalStation totalStation, ILogger logger, ToolsSettings toolsSettings)
		{
			_totalStation = totalStation;
			_logger = logger;
			_toolsSettings = toolsSettings;
		}

		public void StopPolling()
		{
			_stop = true;
			_thread.Join();
		}
		public void StartPolling()
		{
			_thread = new Thread(PollingThread);
			_thread.Start();
		}
		public void ManualDisconnect()
		{
			_doDisconnection = true;
		}
		private void PollingThread()
		{
			while (!_stop)
			{
				Poll();
				// Each cycle waits ten 300 ms sleeps, about 3 s. Stop and manual-disconnect
				// requests are checked between sleeps, so they take effect within about 300 ms.
				for (int i = 0; i < 10; i++)
				{
					if (_stop)
					{
						break;
					}
					CheckForManualDisconnection();
					Thread.Sleep(300);
				}
			}
		}
		public void Poll()
		{
			try
			{
				if (!_totalStation.ComPortIsOpen)
				{
					_totalStation.OpenPort(_toolsSettings.ComPort);
				}
				var logMode = LogMode.LogNone;
				// Only the first ping of the poller's lifetime logs data; later pings log nothing.
				if (_isFirstPing)
				{
					logMode = LogMode.LogData;
					_isFirstPing = false;
				}
				_totalStation.PingTotalStation(logMode);
				var pollingInfo = new PollingInfo
				{
					IsInclinationOk = _totalStation.IsInclinationOk(logMode),
					CheckPowerResult = _totalStation.CheckPower(logMode),
					IsTrainingMeasureMode = _totalStation.MeasureMode == MeasureMode.MeasTrainingModeAtr,
                    UsesSimulatedTotalStation = _totalStation.IsSimulated
                };

				if (PollingInfo != null)
				{
					PollingInfo(pollingInfo);
				}
				FireEventsIfNecessary(true);
			}
			catch (Exception ex)
			{
				_logger.LogLine("Exception in ConnectionPoller::Poll. Message: " + ex.Message);
				FireEventsIfNecessary(false);
			}
		}
		private void CheckForManualDisconnection()
		{
			if (!_doDisconnection) return;
			// The flag is cleared before Disconnected fires, so one request raises Disconnected at
			// most once. The next successful poll raises Connected again.
			_doDisconnection = false;
			FireEventsIfNecessary(false);
		}
		private void FireEventsIfNecessary(bool successFullyConnected)
		{
			// With no Connected subscriber, the status stays false, so Connected fires on a later
			// poll once a subscriber is attached.
			if (successFullyConnected && _lastStatusWasconnected == false && Connected != null)
			{
				_lastStatusWasconnected = true;
				Connected(this, new EventArgs());
				return;
			}
			if (!successFullyConnected && _lastStatusWasconnected && Disconnected != null)
			{
				_lastStatusWasconnected = false;
				Disconnected(this, new EventArgs());
			}
		}
	}
}
