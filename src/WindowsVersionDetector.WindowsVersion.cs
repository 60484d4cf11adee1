internal sealed partial class WindowsVersionDetector
{
    /// <summary>
    /// Windows versions that GetVersion() can tell apart.
    /// </summary>
    public enum WindowsVersion
    {
        Windows_XP,
        Windows_Vista,
        Windows_7,
        Windows_8,
        Not_Detected
    }
}
