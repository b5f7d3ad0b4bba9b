namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// Sends commands and returns parsed replies. The Set...ForNextCommand methods affect only the
    /// next SendCommand call.
    /// </summary>
    public interface ISerialPortCommunicator
    {
        bool ComPortIsOpen { get; }

        void OpenPort(string portName);

        /// <summary>
        /// Turn true to if replies are to be validated.
        /// </summary>
        bool ValidateTransactionIdentifier { set; get; }

        void ClosePort();

        /// <summary>
        /// parameters are formatted into the command string in the order given.
        /// </summary>
        ParsedResponse SendCommand(int commandNumber, params object[] parameters);

        /// <summary>
        /// Call before calling SendCommand() if next command should NOT wait for an answer
        /// </summary>
        void SetNoResponseRequiredForNextCommand();

        /// <summary>
        /// Call before calling SendCommand() if next command should NOT be logged
        /// </summary>
        void SetDoNotLogNextCommand();

        /// <summary>
        /// Call before calling SendCommand() if next command must have other timeout than default.
        /// </summary>
        void SetResponseTimeOutForNextCommand(int responseTimeOut);

        /// <summary>
        /// Call before calling SendCommand().
        /// If next command returns invalid responce code, an exception is not thrown
        /// </summary>
        void SetValidRpcReturnCodesForNextCommand(RpcReturnCode rpcCode1, RpcReturnCode rpcCode2);

        /// <summary>
        /// Call before calling SendCommand().
        /// If next command returns invalid responce code, an exception is not thrown
        /// </summary>
        void SetValidRpcReturnCodesForNextCommand(RpcReturnCode rpcCode1, RpcReturnCode rpcCode2, RpcReturnCode rpcCode3);

        /// <summary>
        /// Call before calling SendCommand().
        /// If next command returns invalid responce code, an exception is not thrown
        /// </summary>
        void SetValidRpcReturnCodesForNextCommand(RpcReturnCode rpcCode1);

        /// <summary>
        /// Call before calling SendCommand().
        /// If next command returns invalid responce code, an exception is not thrown
        /// </summary>
        void SetValidRpcReturnCodesForNextCommand(RpcReturnCode[] rpcCodes);

        /// <summary>
        /// Sends commandstring to total station.
        /// No formatting or parameter types is done on the input parameter.
        /// Useful for special cases or debugging.
        /// </summary>
        ParsedResponse SendCommandString(string commandString);
    }
}
