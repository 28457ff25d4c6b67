/*
 * Drives the licence command handler both directly and through its socket, with the licence server
 * started on port 18029 to refuse requests. Handlers and the public log share the manager's store
 * mutex, and the log is read back after commands to check which error code each refusal wrote.
 * NewHandler clears that log, so each test reads only its own entries; Send adds the <EOF>
 * terminator a command needs, while Ask talks to a running listener over TCP.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommandHandler;
using CommandHandler_1_0;
using LMS;
using NormenexLicensing;
using Xunit;

public class LmsTests
{
    /// <summary>
    /// Lock is the manager's store mutex, passed to the log and to every handler.
    /// </summary>
    static readonly Mutex Lock = NormenexLicenceManager.storeLock;
    /// <summary>
    /// false selects the log most tests read; the restricted-mode test reads the one from
    /// GetFullPath(true).
    /// </summary>
    static readonly PublicLog Log = new PublicLog(PublicLog.GetFullPath(false), Lock);
    /// <summary>
    /// Starting the licence server in a static initializer runs it before any test of this class.
    /// </summary>
    static readonly object Server = LicenceServer.Program.Start("http://127.0.0.1:18029/");

    static IHandler NewHandler(bool restricted = false, bool oem = false)
    {
        Log.Clear();
        return new Handler_1_0(Lock, restricted, oem);
    }

    static string Send(IHandler h, string cmd) { return h.HandleCommand(cmd + "<EOF>"); }

    /// <summary>
    /// Sends a message and returns what one Read brings, up to 256 bytes; a reply split across
    /// reads needs a second call, and a closed connection gives an empty string.
    /// </summary>
    static string Ask(NetworkStream s, string msg)
    {
        var b = Encoding.UTF8.GetBytes(msg);
        s.Write(b, 0, b.Length);
        var buf = new byte[256];
        return Encoding.UTF8.GetString(buf, 0, s.Read(buf, 0, buf.Length));
    }

    [Fact]
    public void ClientIsServedOverTheSocketThroughVersionSelection()
    {
        // Init with these arguments starts the listener the client below connects to on 18028.
        Assert.Equal(ErrorCode.Ok, new NormenexLicenceManager().Init(null, new[] { "/s", "0" }));
        using (var client = new TcpClient("127.0.0.1", 18028))
        {
            var s = client.GetStream();
            Func<string, string> ask = msg => Ask(s, msg);
            // Over the socket, GV is refused until SV picks a version, and an unknown version such
            // as 9.9 is refused too.
            Assert.Equal("ERROR<EOF>", ask("GV<EOF>"));
            Assert.Equal("ERROR<EOF>", ask("SV9.9<EOF>"));
            Assert.Equal("OK<EOF>", ask("SV1.1<EOF>"));
            Assert.Equal("1.1<EOF>", ask("GV<EOF>"));
            Assert.Matches("^(TRUE|FALSE)<EOF>$", ask("AM<EOF>"));
            // Two commands in one message get two replies; ask with an empty message sends nothing
            // and reads the second reply if it arrived separately.
            Assert.Equal("OK<EOF>1.0<EOF>", ask("SV1.0<EOF>GV<EOF>") + ask(""));
            // TP gets no reply, so the read returns nothing.
            Assert.Equal("", ask("TP<EOF>"));
        }
    }

    [Fact]
    public void TpEndsTheProgramWithItsWindow()
    {
        var lms = Process.Start(new ProcessStartInfo("mono", "LMS.exe /noservice")
            { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
        try
        {
            TcpClient client = null;
            // Up to 150 tries of 100 ms, about 15 seconds, for the program to open port 18018.
            for (int i = 0; client == null && i < 150; i++)
                try { client = new TcpClient("127.0.0.1", 18018); }
                catch (SocketException) { Thread.Sleep(100); }
            using (client)
            {
                Thread.Sleep(2000);   // the port opens before the window's message loop runs
                Assert.Equal("OK<EOF>", Ask(client.GetStream(), "SV1.1<EOF>"));
                Ask(client.GetStream(), "TP<EOF>");
            }
            // After TP the process must exit within 20 seconds; finally kills it if still running,
            // so a failed test leaves no process behind.
            Assert.True(lms.WaitForExit(20000));
        }
        finally
        {
            if (!lms.HasExited) lms.Kill();
        }
    }

    [Fact]
    public void MessagesWithoutEofOrUnknownCommandsAreRefusedAndLogged()
    {
        var h = NewHandler();
        // A handler answers GV with 1.0 before any SV, unlike the socket path.
        Assert.Equal("1.0<EOF>", Send(h, "GV"));
        Assert.Equal("UNKNOWN COMMAND<EOF>", Send(h, "ZZ"));
        Assert.Equal("ERROR<EOF>", h.HandleCommand("GV"));
        Assert.Contains("CorruptedMessage", Log.ReadLog());
    }

    [Fact]
    public void ProductWithoutLicenceIsRefused()
    {
        var h = NewHandler();
        // Without a version the product is refused as InvalidProductOrVersion; with version and
        // key it gets past that check and fails for lack of a licence.
        Assert.Equal("ERROR<EOF>", Send(h, "SP P=Demo"));
        Assert.Contains("InvalidProductOrVersion", Log.ReadLog());
        Assert.Equal("ERROR<EOF>", Send(h, "SP P=Demo;V=1.0;K=app"));
        Assert.Contains("NoLicenseForProduct", Log.ReadLog());
    }

    [Fact]
    public void QueriesAnswerNothingLicensedWithoutLicence()
    {
        var h = NewHandler();
        // With no licence loaded, GF answers invalid for well-formed and malformed values alike,
        // PR accepts 0 but refuses 3 and non-numbers, and the list queries answer an empty body.
        Assert.Equal("invalid<EOF>", Send(h, "GF 1A"));
        Assert.Equal("invalid<EOF>", Send(h, "GF zz"));
        Assert.Equal("ERROR<EOF>", Send(h, "PR 3"));
        Assert.Equal("OK<EOF>", Send(h, "PR 0"));
        Assert.Equal("ERROR<EOF>", Send(h, "PR x"));
        Assert.Equal("<EOF>", Send(h, "GS"));
        Assert.Equal("<EOF>", Send(h, "GI S1"));
        Assert.Equal("<EOF>", Send(h, "GC S1"));
        Assert.Equal("<EOF>", Send(h, "GT S1"));
        // GH still answers 20 uppercase hex characters without a licence.
        Assert.Matches("^[0-9A-F]{20}<EOF>$", Send(h, "GH"));
    }

    [Fact]
    public void LicenceServerRefusalsAreAnsweredAndLogged()
    {
        var h = NewHandler();
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "Serial=S1;Product=Demo;Version=1.0");
        // Every command that goes to the licence server fails; the log then holds one UnknownError
        // code per command plus the server's own refusal texts.
        Assert.Equal("ERROR<EOF>", Send(h, "DL S1"));
        Assert.Equal("ERROR<EOF>", Send(h, "AL S1"));
        Assert.Equal("ERROR<EOF>", Send(h, "DA S1"));
        Assert.Equal("ERROR<EOF>", Send(h, "IL " + file));
        Assert.Equal("ERROR<EOF>", Send(h, "RL S1"));
        Assert.Equal("ERROR<EOF>", Send(h, "IL /no/such/file"));
        string log = Log.ReadLog();
        foreach (var code in new[] { "DownloadLicense", "ActivateLicense", "DeactivateLicense", "ImportLicense", "RemoveLicense" })
            Assert.Contains(code + "UnknownError", log);
        Assert.Contains("refused the licence (code 1)", log);
        Assert.Contains("refused to deactivate 'S1'", log);
        Assert.Contains("not found", log);
        Assert.Equal("<EOF>", Send(h, "GS"));
    }

    [Fact]
    public void RestrictedAndOemModesGuardCommands()
    {
        var userLog = new PublicLog(PublicLog.GetFullPath(true), Lock);
        userLog.Clear();
        // A restricted handler refuses DL and writes to the user log, not the shared one.
        Assert.Equal("ERROR<EOF>", Send(NewHandler(restricted: true), "DL S1"));
        Assert.Contains("NotElevatedMode", userLog.ReadLog());
        // An OEM handler refuses every command until SL sets a licence, and a serial the server
        // refuses makes SL fail too.
        var oem = NewHandler(oem: true);
        Assert.Equal("ERROR<EOF>", Send(oem, "GV"));
        Assert.Contains("TriedToSendCommandBeforeSettingLicense", Log.ReadLog());
        Assert.Equal("ERROR<EOF>", Send(oem, "SL Serial=S1"));
        Assert.Contains("SetLicenseUnknownError", Log.ReadLog());
    }

    [Fact]
    public void PublicLogIsCheckedEscapedAndCleared()
    {
        var h = NewHandler();
        Assert.Equal("OK<EOF>", Send(h, "GL check"));
        // A path with a backslash and < shows the escaping: GL returns C:\x<y as C:\Sx\By, so the
        // only < left is the one in the trailing <EOF>.
        Send(h, "IL C:\\x<y");
        Assert.Equal("EXIST<EOF>", Send(h, "GL check"));
        string log = Send(h, "GL");
        Assert.Contains("C:\\Sx\\By", log);
        Assert.Equal(log.Length - 5, log.IndexOf('<'));
        // CL empties the log, after which GL check answers OK again.
        Assert.Equal("OK<EOF>", Send(h, "CL"));
        Assert.Equal("OK<EOF>", Send(h, "GL check"));
    }

    [Fact]
    public void PlainStoreWrittenByHandIsCorruptedNeverALicence()
    {
        // The store lies beside the public log; a hand-written plain line there must read as
        // corrupted, and finally deletes it so later tests start with no store.
        var store = Path.Combine(Path.GetDirectoryName(PublicLog.GetFullPath(false)), "Licenses.dat");
        File.WriteAllText(store, "Serial=S1;Product=Demo;Version=1.0;Expires=2099-01-01;Offline=2099-01-01;Features=1A\n");
        try
        {
            Assert.Equal("CORRUPTED<EOF>", Send(NewHandler(), "SP P=Demo;V=1.0"));
            Assert.Contains("CorruptedLMS", Log.ReadLog());
        }
        finally { File.Delete(store); }
    }
}
