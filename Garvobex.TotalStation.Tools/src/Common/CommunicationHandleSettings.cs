/*
 * Carries the radio channel and handle communication state between the settings presenter and its
 * dialog, with change flags telling the presenter what to apply.
 */
namespace Garvobex.TotalStation.Tools.Common
{
    public class CommunicationHandleSettings
    {
        public int SelectedRadioChannel { get; set; }
        public bool RadioChannelChanged { get; set; }
        public bool HandleCommunicationChanged { get; set; }
        public bool HandleCommunicationActive { get; set; }
        public bool HasRadioHandle { get; set; }

        /// <summary>
        /// All five properties are value types, so the copy is independent of the original.
        /// </summary>
        public CommunicationHandleSettings Clone()
        {
            return new CommunicationHandleSettings
            {
                SelectedRadioChannel = SelectedRadioChannel,
                RadioChannelChanged = RadioChannelChanged,
                HandleCommunicationChanged = HandleCommunicationChanged,
                HandleCommunicationActive = HandleCommunicationActive,
                HasRadioHandle = HasRadioHandle
            };
        }
    }
}
