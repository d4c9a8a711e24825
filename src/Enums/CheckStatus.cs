using System;

namespace ZalnoVio.Enums
{
    /// <summary>
    /// Enum for connection check status
    /// </summary>
    public enum CheckStatus
    {
        /// <summary>
        /// Zero is the default, so a fresh status reads NOT_CHECKED until a result is set.
        /// </summary>
        NOT_CHECKED = 0,
        SUCCESS = 1,
        ERROR = 2
    }
}
