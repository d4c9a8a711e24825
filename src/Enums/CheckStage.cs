using System;

namespace ZalnoVio.Enums
{
    /// <summary>
    /// Enum for connection check stage
    /// </summary>
    public enum CheckStage
    {
        /// <summary>
        /// Values rise with progress, so stages can be compared by number while that order is kept.
        /// </summary>
        NOT_CHECKED = 0,
        CHECK_STARTED = 1,
        CONNECTION_CHECKED = 2,
        CHECK_ENDED = 3
    }
}
