/*
 * Reads the total station's radio channel state, shows it in a dialog and applies the user's
 * changes. ShowDialog builds a settings object from the station and hands that same object to the
 * dialog. On OK it reads that object back, so the change flags and values it holds afterwards
 * decide what is sent. Each applied change ends with a manual disconnection through
 * TotalStationCommunicator, and exceptions from the station calls are caught and ignored.
 */
using System;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common
{
    public class CommunicationHandleSettingsPresenter
    {
        private readonly IMainForm _mainForm;
        private readonly TotalStationCommunicator _totalStationCommunicator;

        public CommunicationHandleSettingsPresenter(IMainForm mainForm, TotalStationCommunicator totalStationCommunicator)
        {
            _totalStationCommunicator = totalStationCommunicator;
            _mainForm = mainForm;
        }

        public void ShowDialog()
        {
            CommunicationHandleSettings communicationHandleSettings = GetCurrentSettings();
            CommunicationHandleSettingsDialog communicationHandleSettingsDialog = new CommunicationHandleSettingsDialog(communicationHandleSettings);
            DialogResult dialogResult = communicationHandleSettingsDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                SetNewSettings(communicationHandleSettings);
            }
        }

        private CommunicationHandleSettings GetCurrentSettings()
        {
            CommunicationHandleSettings communicationHandleSettings = new CommunicationHandleSettings();
            // Handle communication is always presented as inactive, whatever the station's state,
            // and both change flags keep their false defaults.
            communicationHandleSettings.HandleCommunicationActive = false;    
            
            // If the channel status cannot be read, the dialog gets no radio handle and channel 0
            // instead of an error.
            try
            {
                ChannelStatus channelStatus = _mainForm.TotalStation.GetTotalStationChannelStatus();
                communicationHandleSettings.HasRadioHandle = HasRadioHandle(channelStatus.Mode);
                communicationHandleSettings.SelectedRadioChannel = communicationHandleSettings.HasRadioHandle ? channelStatus.Number : 0;
            }
            catch
            {
                communicationHandleSettings.SelectedRadioChannel = 0;
                communicationHandleSettings.HasRadioHandle = false;
            }

            return communicationHandleSettings;
        }

        /// <summary>
        /// Any mode other than MD_NA and MD_NONE counts as a radio handle being present.
        /// </summary>
        private bool HasRadioHandle(CSV_CHANNELMODE mode)
        {
            return mode != CSV_CHANNELMODE.MD_NA && mode != CSV_CHANNELMODE.MD_NONE;
        }

        private void SetNewSettings(CommunicationHandleSettings communicationHandleSettings)
        {
            if (communicationHandleSettings.RadioChannelChanged)
            {
                // An exception here is ignored, and the disconnection below still runs.
                try
                {
                    _mainForm.TotalStation.SetTotalStationChannel(communicationHandleSettings.SelectedRadioChannel); 
                }
                catch (Exception)
                {
                }

                _totalStationCommunicator.DoManualDisconnection();
            }

            // Only switching handle communication on is acted upon; a change to inactive sends
            // nothing to the station.
            if (communicationHandleSettings.HandleCommunicationChanged
                && communicationHandleSettings.HandleCommunicationActive)
            {
                try
                {
                    // The device class id from the station's own configuration is passed to the
                    // activation call.
                    DeviceConfiguration deviceConfiguration = _mainForm.TotalStation.GetDeviceConfiguration();
                    _mainForm.TotalStation.ActivateHandleCommunication(deviceConfiguration.DeviceClassId); 
                }
                catch (Exception)
                {
                }
                _totalStationCommunicator.DoManualDisconnection();
            }
        }
    }
}
