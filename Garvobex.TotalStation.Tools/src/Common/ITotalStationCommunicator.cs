/*
 * Owns the link to the total station: the current instrument or simulator, its mode and measure
 * mode, the laser pointer presenter, COM port opening and closing, and manual or poller-driven
 * connect and disconnect.
 */
using System;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.Common
{
    public interface ITotalStationCommunicator
    {
        ITotalStation TotalStation { get; }

        TotalStationMode TotalStationMode { get; }

        TotalStationSimulator TotalStationSimulator { get; }

        LaserPointerPresenter LaserPointerPresenter { get; set; }

        MeasureMode MeasureMode { get; set; }

        bool IsSimulated { get; }

        void SetTotalStationMode(TotalStationMode mode);

        void StopListeningForConnectionPollerEvents();

        /// <summary>
        /// Event handler signatures, so these methods can be subscribed to a connection poller's
        /// connected and disconnected events.
        /// </summary>
        void OnConnectionPollerConnected(object sender, EventArgs e);

        void OnConnectionPollerDisconnected(object sender, EventArgs e);

        void DoManualDisconnection();

        void ReleaseCurrentConnectionPoller();

        void OpenComPort();

        void ClosePort();
    }
}
