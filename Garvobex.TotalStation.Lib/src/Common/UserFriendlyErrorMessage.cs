/*
 * Turns an instrument RPC failure or a plain text into the texts shown to a user, plus flags for
 * showing the return code and an upgrade hint. The exception constructor fills Info from
 * RpcReturnMessage, except for one return code that gets a fixed text, and keeps the exception so
 * StackTrace can read it. The string constructors set only Info and the flags. ToString joins the
 * failure heading, Info and ErrorMessage.
 */
using System;

namespace Garvobex.TotalStation.Lib.Common
{
    using GeoCom;

    public class UserFriendlyErrorMessage
    {
        readonly bool _showReturnCode;
        readonly bool _showUpgradeMessage;
        
        public TotalStationRpcReturnCodeException Exception { get; private set; }
        public string Info { get; private set; }
        public string ErrorMessage { get; private set; }
        public string ReturnCode { get; private set; }

        /// <summary>
        /// Stacktrace from exception
        /// </summary>
        public string StackTrace
        {
            get
            {
                if (Exception == null)
                {
                    return string.Empty;
                }

                return Exception.StackTrace;
            }
        }

        /// <summary>
        /// True if ErrorCode returned from TPS should be shown.
        /// </summary>
        public bool ShowReturnCode
        {
            get { return _showReturnCode; }
        }

        /// <summary>
        /// True if the message should also suggest upgrading.
        /// </summary>
        public bool ShowUpgradeMessage
        {
            get { return _showUpgradeMessage; }
        }

        /// <exception cref="ArgumentNullException"></exception>
        public UserFriendlyErrorMessage(TotalStationRpcReturnCodeException exception)
        {

            if(exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            _showReturnCode = true;

            Exception = exception;

            // This early return leaves ErrorMessage and ReturnCode null, so ToString ends after
            // the blank line and shows only Info.
            if (exception.RpcReturnCode == RpcReturnCode.GRC_EDM_DEV_NOT_INSTALLED)
            {
                // Hardcoded return message to be independent of text in Rpc return list.
                Info = "The total station does not have laser installed. Use another total station";
                return;
            }
            else
            {
                Info = RpcReturnMessage.GetMessage(exception.RpcReturnCode);
                
            }
            ErrorMessage = exception.Message;
            // The numeric code, a dash, then the member name, all from the same RpcReturnCode.
            ReturnCode = ((int)exception.RpcReturnCode) + " - " + exception.RpcReturnCode;
        }

        /// <summary>
        /// No exception is kept here, so StackTrace is empty, and ErrorMessage and ReturnCode stay
        /// null.
        /// </summary>
        public UserFriendlyErrorMessage(string message, bool showReturnCode = true)
        {
            Info = message;
            _showReturnCode = showReturnCode;
        }

        /// <summary>
        /// Runs the two-argument constructor first; the other constructors leave ShowUpgradeMessage
        /// false.
        /// </summary>
        public UserFriendlyErrorMessage(string message, bool showUpgradeMessage, bool showReturnCode = true)
            : this(message, showReturnCode)
        {
            _showUpgradeMessage = showUpgradeMessage;
        }

        public override string ToString()
        {
            return Properties.Resources.MEASURE_FAILED_MESSAGE + Environment.NewLine + Properties.Resources.ADDITIONAL_INFO + ": " + Info + Environment.NewLine + Environment.NewLine + ErrorMessage;
        }
    }
}
