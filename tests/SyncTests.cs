/*
 * Integration tests for GBoxService.StartSync, its timer and its log, run against a real FTP
 * server. xUnit builds a new instance for each test, so the constructor and Dispose wrap every
 * test. The constructor empties the out, in and activata/out folders, starts a pyftpdlib process
 * on a free loopback port over a temp root holding shop1 and shop3, and points servers 1 and 3 at
 * that root with server 2 left empty. Dispose kills the server and deletes the root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GBox;
using Xunit;

public class SyncTests : IDisposable
{
    static string Base = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// Each instance gets its own temp root, named with a GUID.
    /// </summary>
    string m_root = Path.Combine(Path.GetTempPath(), "gbox-ftp-" + Guid.NewGuid().ToString("N"));
    string m_out = Path.Combine(Base, "out");
    string m_in = Path.Combine(Base, "in");
    string m_activata = Path.Combine(Base, "activata", "out");
    Process m_server;
    GBoxService m_service;

    public SyncTests()
    {
        Program.g_log = new CEzLog();
        m_service = new GBoxService();
        // The service is created and then stopped at once, so each test drives it by direct calls.
        m_service.Stop();
        foreach (string dir in new[] { m_out, m_in, m_activata })
        {
            // Folders are deleted recursively and recreated, so files from earlier runs cannot
            // leak into the assertions.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
        }
        // These subfolders are the company paths named by g_sCompany1 and g_sCompany3 below.
        Directory.CreateDirectory(Path.Combine(m_root, "shop1"));
        Directory.CreateDirectory(Path.Combine(m_root, "shop3"));
        int port = FreePort();
        m_server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
            "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u gbox -P pw -d " + m_root + " -w") { UseShellExecute = false, RedirectStandardError = true });
        // Stderr is read asynchronously and discarded so the server never blocks on a full pipe.
        m_server.ErrorDataReceived += (s, e) => { };
        m_server.BeginErrorReadLine();
        // Waits up to 100 × 100 ms, about 10 seconds, for the server to accept connections; a
        // timeout is not checked here and surfaces as failed transfers.
        for (int i = 0; i < 100 && !Accepts(port); i++) Thread.Sleep(100);

        // Branch 7 matches the item_7.zip and MenuButton_7.zip names fetched in the first test.
        Program.g_sBranchId1 = "7";
        Program.g_sServer1 = Program.g_sServer3 = "127.0.0.1:" + port;
        Program.g_sUser1 = Program.g_sUser3 = "gbox";
        Program.g_sPassword1 = Program.g_sPassword3 = "pw";
        Program.g_sCompany1 = "shop1";
        Program.g_sCompany3 = "shop3";
        Program.g_sServer2 = "";
        Program.g_bItem1 = Program.g_bButton1 = Program.g_bInvoice3 = true;
        Program.g_bExtra1 = Program.g_bVip1 = false;
        // The store code becomes the prefix of uploaded activata files, as in 990001_act.txt.
        Program.g_sStoreCode = "990001";
    }

    public void Dispose()
    {
        m_server.Kill();
        m_server.WaitForExit();
        Directory.Delete(m_root, true);
    }

    static int FreePort()
    {
        // Port 0 lets the OS pick a free port; it is released again, so nothing listens there
        // until someone else binds it.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static bool Accepts(int port)
    {
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    [Fact]
    public void StartSyncSendsOutFilesAndFetchesZips()
    {
        File.WriteAllText(Path.Combine(m_out, "inv1.txt"), "invoice 1");
        File.WriteAllText(Path.Combine(m_out, "inv2.txt"), "invoice 2");
        File.WriteAllText(Path.Combine(m_activata, "act.txt"), "activata");
        File.WriteAllText(Path.Combine(m_root, "shop1", "item_7.zip"), "items");
        File.WriteAllText(Path.Combine(m_root, "shop1", "MenuButton_7.zip"), "buttons");
        Program.g_sServer1 = "ftp://" + Program.g_sServer1;

        m_service.StartSync();

        Assert.Equal("invoice 1", File.ReadAllText(Path.Combine(m_root, "shop1", "inv1.txt")));
        Assert.Equal("invoice 2", File.ReadAllText(Path.Combine(m_root, "shop1", "inv2.txt")));
        // Uploaded out files are removed locally.
        Assert.Empty(Directory.GetFiles(m_out));
        // Each downloaded zip gets a suffix after its name, so it is matched by pattern; the
        // server copy is then deleted.
        Assert.Equal("items", File.ReadAllText(Assert.Single(Directory.GetFiles(m_in, "item_7_*.zip"))));
        Assert.Equal("buttons", File.ReadAllText(Assert.Single(Directory.GetFiles(m_in, "MenuButton_7_*.zip"))));
        Assert.False(File.Exists(Path.Combine(m_root, "shop1", "item_7.zip")));
        Assert.False(File.Exists(Path.Combine(m_root, "shop1", "MenuButton_7.zip")));
        // Activata files go to the company 3 folder with the store code in front of their name.
        Assert.Equal("activata", File.ReadAllText(Path.Combine(m_root, "shop3", "990001_act.txt")));
        Assert.Empty(Directory.GetFiles(m_activata));
    }

    [Fact]
    public void StartSyncKeepsTheFileWhenTheServerIsDown()
    {
        // A port found free is one nothing is listening on, so connecting fails.
        int closed = FreePort();
        Program.g_sServer1 = "127.0.0.1:" + closed;
        File.WriteAllText(Path.Combine(m_out, "inv1.txt"), "invoice 1");
        File.WriteAllText(Path.Combine(m_activata, "act.txt"), "activata");
        // With invoice 3 off, the activata file is not uploaded but is renamed locally with the
        // store-code prefix.
        Program.g_bInvoice3 = false;

        m_service.StartSync();

        Assert.True(File.Exists(Path.Combine(m_out, "inv1.txt")));
        Assert.Equal("activata", File.ReadAllText(Path.Combine(m_activata, "990001_act.txt")));
        // The log must record the failed connect with this exact message text.
        Assert.Contains("Connect to 127.0.0.1:" + closed + " falied", File.ReadAllText(Path.Combine(Base, "gbox.log")));
    }

    [Fact]
    public void TheTimerRunsOnAfterATickFails()
    {
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        // OnStart and the timer handler are non-public, so reflection is used; OnStart gets empty
        // arguments.
        typeof(GBoxService).GetMethod("OnStart", flags).Invoke(m_service, new object[] { new string[0] });
        // A port of "x" cannot be parsed, and it is saved to gbox.ini as well as held in memory.
        Program.g_sServer1 = "127.0.0.1:x";
        Program.SaveSettings();
        File.WriteAllText(Path.Combine(m_out, "inv1.txt"), "invoice 1");

        // Reflection wraps the handler's exception in TargetInvocationException.
        Assert.Throws<TargetInvocationException>(() => typeof(GBoxService).GetMethod("timer1_Elapsed", flags).Invoke(m_service, new object[] { null, null }));
        // Enabled is read before Stop, so it reflects the state left by the failed tick.
        bool running = ((System.Timers.Timer)typeof(GBoxService).GetField("timer1", flags).GetValue(m_service)).Enabled;
        m_service.Stop();
        Assert.True(running);
    }

    [Fact]
    public void LogOver100KBIsStartedAfreshAndALockedLogDoesNotThrow()
    {
        string log = Path.Combine(Base, "gbox.log");
        // 102401 bytes is one byte over 100 KB, which makes Log start the file anew.
        File.WriteAllText(log, new string('x', 1024 * 100 + 1));
        Program.g_log.Log("fresh");
        Assert.EndsWith(": fresh\r\n", File.ReadAllText(log));
        Assert.True(new FileInfo(log).Length < 100);
        // The log is opened with FileShare.None, so the next Log cannot open it yet must not
        // throw.
        using (new FileStream(log, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            Program.g_log.Log("locked");
        }
    }
}
