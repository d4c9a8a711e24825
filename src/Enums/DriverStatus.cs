using System;

namespace ZalnoVio.Enums
{
    /// <summary>
    /// Enum for Driver status
    /// </summary>
    public enum DriverStatus
    {
        /// <summary>
        /// Zero is the default, so an unassigned status reads NOT_CHECKED, not NOT_FOUND.
        /// </summary>
        NOT_CHECKED = 0,
        NOT_FOUND = 1,
        UNSTABLE_DRIVER = 2,
        INSTALLED = 3,
        OUTDATED = 4

    }
}
