/*
 * Signature of the event that carries a message type and its UserFriendlyErrorMessage.
 */
namespace Garvobex.TotalStation.Lib.Common
{
    public delegate void MeasuringMessageChangedEventHandler(MeasuringMessageType messageType, UserFriendlyErrorMessage message);
}
