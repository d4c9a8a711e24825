using System;

namespace ZalnoVio.Enums
{
    /// <summary>
    /// Enum for connection status
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// Zero means not yet known, which is kept apart from NOT_CONNECTED.
        /// </summary>
        NOT_CHECKED = 0,
        NOT_CONNECTED = 1,
        CONNECTED = 2
    }
}
