/*
 * Checks how GBox is started: as a Windows service and as a single-instance client. One test runs
 * the project installer in process and compares its registered service name and command line with
 * the service class. The other launches the built exe under mono twice with -client and expects
 * the second launch to exit cleanly while the first keeps running.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using GBox;
using Xunit;

public class StartTests
{
    [Fact]
    public void InstallRegistersTheServiceToRunWithDashService()
    {
        ProjectInstaller installer = new ProjectInstaller();
        installer.Context = new InstallContext();
        installer.Context.Parameters["assemblypath"] = "/opt/gbox/GBox.exe";
        // Install rewrites the assemblypath parameter to the quoted exe path followed by "
        // -service".
        installer.Install(new Hashtable());

        Program.g_log = new CEzLog();
        GBoxService service = new GBoxService();
        service.Stop();
        // Exactly one ServiceInstaller must exist, and its name must match the service class.
        Assert.Equal(service.ServiceName, installer.Installers.OfType<ServiceInstaller>().Single().ServiceName);
        Assert.Equal("\"/opt/gbox/GBox.exe\" -service", installer.Context.Parameters["assemblypath"]);
    }

    static Process Start(string args)
    {
        // The path is relative to the test output folder and points at the Debug net48 build of
        // the app; stdout is redirected so output can be checked.
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/bin/Debug/net48/GBox.exe");
        return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
    }

    [Fact]
    public void SecondClientBringsTheWindowForwardAndExits()
    {
        Process first = Start("-client");
        try
        {
            // Reading the first two output lines also waits until the first instance has started.
            Assert.Contains("-client", first.StandardOutput.ReadLine() + first.StandardOutput.ReadLine());
            // Up to 11 tries, each allowed 5 seconds; a second instance that does not exit in time
            // is killed and the loop tries again, failing once i reaches 10.
            for (int i = 0; ; i++)
            {
                Process second = Start("-client");
                if (second.WaitForExit(5000))
                {
                    Assert.Equal(0, second.ExitCode);
                    // A successful second start exits with code 0 and prints nothing.
                    Assert.Equal("", second.StandardOutput.ReadToEnd());
                    break;
                }
                second.Kill();
                Assert.True(i < 10, "the second start never found the first window");
            }
            Assert.False(first.HasExited);
        }
        finally
        {
            // Runs in the finally block so the first instance is killed even when an assert fails.
            first.Kill();
        }
    }
}
