/*
 * Exception type for licensing failures that can carry a numeric error code; ErrorCode stays 0
 * with the message-only constructor. CommonLicenseHandler catches it to treat a provider attempt
 * as failed.
 */
namespace Garvobex.TotalStation.Licensing
{
    using System;

    public class LicenseException : Exception
    {
        public LicenseException(string message, uint errorCode, Exception innerException) : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public LicenseException(string message) : base(message)
        {
        }

        public LicenseException(string message, uint errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public uint ErrorCode { get; set; }
    }
}
