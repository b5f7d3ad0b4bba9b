/*
 * The main window as seen by the tools. It exposes the current total station, simulator, mode and
 * communicator, and lets callers enable the form, switch between connected and disconnected
 * displays, show polling and progress, and set the start-up tool control.
 */
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.Common
{
    public interface IMainForm
    {
        ITotalStation TotalStation { get; }

        TotalStationSimulator TotalStationSimulator { get; }

        TotalStationMode TotalStationMode { get; }

        TotalStationCommunicator TotalStationCommunicator { get; }

        bool Enabled { get; set; }

        bool IsFormVisible { get; }

        void ResetPollingGui();

        void GoToDisconnectedMode();

        void DisplayConnectionInitializingMessage();

        void HideDisconnectedMessage();

        void Disconnect();

        void ShowPollingInfo(PollingInfo pollinginfo);

        /// <summary>
        /// Takes an action to run while a progress bar is shown.
        /// </summary>
        void ShowProgressBarAndDoAction(System.Action action);

        void SetStartUpToolUserControl();
    }
}
