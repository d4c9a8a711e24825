// Stand-in for the GARRALIA2xx driver installer that the device maker ships: it installs nothing.
using System;

static class Program
{
    static int Main()
    {
        Console.WriteLine("GARRALIA2xx driver installer stand-in: no driver is installed.");
        return 0;
    }
}
