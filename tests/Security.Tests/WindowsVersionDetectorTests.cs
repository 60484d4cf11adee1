/*
 * Builds the expected version from Environment.OSVersion and compares it with GetVersion.
 */
using System;
using Xunit;
using WindowsVersion = WindowsVersionDetector.WindowsVersion;

public class WindowsVersionDetectorTests
{
    [Fact]
    public void GetVersionFollowsTheOSVersion()
    {
        Version v = Environment.OSVersion.Version;
        // 5.1 and 5.2 map to XP, 6.0 to Vista, 6.1 to 7 and 6.2 to 8; anything else, such as 6.3
        // or 10.0, is Not_Detected.
        WindowsVersion expected =
            v.Major == 5 && (v.Minor == 1 || v.Minor == 2) ? WindowsVersion.Windows_XP
            : v.Major == 6 && v.Minor == 0 ? WindowsVersion.Windows_Vista
            : v.Major == 6 && v.Minor == 1 ? WindowsVersion.Windows_7
            : v.Major == 6 && v.Minor == 2 ? WindowsVersion.Windows_8
            : WindowsVersion.Not_Detected;

        Assert.Equal(expected, WindowsVersionDetector.GetVersion());
    }
}
