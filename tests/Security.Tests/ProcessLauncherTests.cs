/*
 * Writes a shell script that creates a marker file, makes it executable, starts it through
 * ProcessLauncher, and waits for the marker to appear.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class ProcessLauncherTests
{
    [Fact]
    public void LaunchFileStartsTheFile()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string script = Path.Combine(folder, "touch.sh");
        string marker = Path.Combine(folder, "started");
        File.WriteAllText(script, "#!/bin/sh\ntouch '" + marker + "'\n");
        // Without the execute bit the script could not be started directly.
        Process.Start("chmod", "+x '" + script + "'").WaitForExit();

        ProcessLauncher.LaunchFile(script);

        // Polls up to 100 times at 100 ms, about ten seconds, so the started script has time to
        // run.
        for (int i = 0; i < 100 && !File.Exists(marker); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(File.Exists(marker));
    }
}
