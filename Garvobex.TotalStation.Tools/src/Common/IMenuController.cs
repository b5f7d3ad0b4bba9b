/*
 * Menu state switching for connection, simulation, training or normal precision measuring, offline
 * license notice and user rights.
 */
namespace Garvobex.TotalStation.Tools.Common
{
    public interface IMenuController
    {
        void ShowOfflineInfoIfOfflineLicenseIsUsed();
        void SetDisconnected();
        void SetConnected(bool isSimulated);
        void SetTrainingMeasureMode();
        void SetNormalPrecisionMeasureMode();
        void AdjustMenusAccordingToRights();
    }
}
