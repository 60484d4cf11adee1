/*
 * Maps the running system's major and minor version numbers to a WindowsVersion value: 5.1 and 5.2
 * give Windows_XP, 6.0 gives Windows_Vista, 6.1 gives Windows_7 and 6.2 gives Windows_8.
 */
using System;

internal sealed partial class WindowsVersionDetector
{
    /// <summary>
    /// Returns the actual windows version.
    /// </summary>
    /// <returns></returns>
    public static WindowsVersion GetVersion()
    {
        if (Environment.OSVersion.Version.Major == 5)
        {
            if (Environment.OSVersion.Version.Minor == 1 || Environment.OSVersion.Version.Minor == 2)
            {
                return WindowsVersion.Windows_XP;
            }
        }
        else if (Environment.OSVersion.Version.Major == 6)
        {
            if (Environment.OSVersion.Version.Minor == 0)
            {
                return WindowsVersion.Windows_Vista;
            }
            else if (Environment.OSVersion.Version.Minor == 1)
            {
                return WindowsVersion.Windows_7;
            }
            else if (Environment.OSVersion.Version.Minor == 2)
            {
                return WindowsVersion.Windows_8;
            }
        }

        // Any other pair, such as 5.0 or 6.3, falls through to here.
        return WindowsVersion.Not_Detected;
    }
}
