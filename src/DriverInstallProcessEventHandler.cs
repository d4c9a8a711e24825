/*
 * Defines a callback signature taking a sender and plain EventArgs, carrying no event-specific
 * data.
 */
using System;

namespace ZalnoVio
{
    public delegate void DriverInstallProcessEventHandler(object sender, EventArgs e);
}
