/*
 * Process-wide GPS version number, which reading the settings file sets to 2 or 1.
 */
using System;

public static class GlobalVar
{
    private static Int32 gps_Version;

    public static Int32 GPS_Version
    {
        get { return gps_Version; }
        set { gps_Version = value; }
    }
}
