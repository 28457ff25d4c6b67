/*
 * Runs the client library's SOAP and extract APIs against a local record service on port 18030 and
 * a local sshd serving encrypted CSV files. Two lazy fixtures prepare the environment:
 * MakeCertificate builds a client certificate and puts its key where the platform's store keeps
 * it, and StartSftpServer builds keys, an sshd config and the encrypted extract files under one
 * temporary work folder. Soap and Extract force their fixture first, then build a fresh API from
 * settings a test may change through a callback, each with a logger that only prints errors.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using SYRITOR.Emis.Im1.Client;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.Extract.Models;
using SYRITOR.Emis.Im1.Client.Settings;
using Xunit;

// The 005 client library against the IM1 service stand-in (stubs/Im1Service) and a real local SFTP server.
public class EmisTests
{
    /// <summary>
    /// Error prints only the exception message and the other calls do nothing, so test output shows
    /// failures alone.
    /// </summary>
    class Logger : IEmisApiLogger
    {
        public void Method(int stackPointer = 1) { }
        public void Error(Exception ex) { Console.WriteLine(ex.Message); }
        public void Info(string message) { }
    }

    /// <summary>
    /// Fixed settings for the record service; the three settable members (address, pfx name,
    /// thumbprint) are the ones tests change through Soap's callback.
    /// </summary>
    class SoapSettings : IEmisSoapApiSettings
    {
        public string ExternalUserName => "tester";
        public string Cdb => "12345";
        public string ExternalPartyKey => "partner-key";
        public bool IsHttps => false;
        public string EmisIpAddress { get; set; } = "127.0.0.1:18030";
        public string EmisLocalHost => "http://127.0.0.1:18030/local/";
        public string SendToOds => "A81001";
        public string SentFromOds => "B82002";
        public string SmartCardToken => "";
        public string CertificatePfxFileName { get; set; } = "im1-test.pfx";
        public string CertificatePfxPass => "pfxpass";
        public string CertificateThumbprint { get; set; }
        public string ProductName => "Tests";
    }

    /// <summary>
    /// Points the extract API at the sshd StartSftpServer runs, logging in as the current user with
    /// the generated key; SftpPort and SftpRemoteFolder are settable so tests can aim at a dead
    /// port or at the empty and corrupt folders.
    /// </summary>
    class ExtractSettings : IEmisExtractApiSettings
    {
        public string SftpUsername => Environment.UserName;
        public string SftpHost => "127.0.0.1";
        public int SftpPort { get; set; } = 18033;
        public string SftpRemoteFolder { get; set; } = Path.Combine(Work, "remote");
        public string GpgDecryptionKeyFileName => Path.Combine(Work, "secret.gpg");
        public string GpgDecryptionKeyPassPhrase => "gpgpass";
        public string SshKeyPassPhrase => "sshpass";
        public string SshPrivateConnectionKeyFileName => Path.Combine(Work, "id_rsa");
    }

    /// <summary>
    /// Every generated key, config and extract file lives here; StartSftpServer wipes it on first
    /// use.
    /// </summary>
    static readonly string Work = Path.Combine(Path.GetTempPath(), "emis-tests");
    /// <summary>
    /// Starting the service in a static initializer runs it once, before any test of this class,
    /// with patients loaded from Patients.xml beside the test binaries.
    /// </summary>
    static readonly object Im1 = Im1Service.Program.Start("http://127.0.0.1:18030/",
        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Patients.xml"));
    /// <summary>
    /// Each Lazy runs its setup once, on the first test that needs it, and later tests reuse the
    /// result.
    /// </summary>
    static readonly Lazy<string> Thumbprint = new Lazy<string>(MakeCertificate);
    static readonly Lazy<bool> Sftp = new Lazy<bool>(StartSftpServer);

    /// <summary>
    /// Runs a tool to completion and returns its standard output. Standard input is closed even
    /// when nothing is written, so tools that read it, such as gpg given a key script, see end of
    /// input instead of waiting; a non-zero exit throws with the tool's error output, stopping the
    /// fixture at the failed step.
    /// </summary>
    static string Run(string file, string args, string stdin = null)
    {
        var p = Process.Start(new ProcessStartInfo(file, args)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        });
        if (stdin != null) p.StandardInput.Write(stdin);
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd(), error = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new Exception(file + " " + args + ": " + error);
        return output;
    }

    // A self-made certificate, in the pfx the library installs from its own folder. Mono's store keeps no
    // private key of a certificate added to it, so its key goes to Mono's key pair store first; the store
    // loses a stored key with a value that begins with a zero byte, so such a key is made again.
    static string MakeCertificate()
    {
        Directory.CreateDirectory(Work);
        string key = Path.Combine(Work, "im1.key"), crt = Path.Combine(Work, "im1.crt");
        string pfx = Path.Combine(Path.GetDirectoryName(typeof(EmisApiFactory).Assembly.Location), "im1-test.pfx");
        X509Certificate2 certificate;
        RSAParameters rsa;
        do
        {
            // Each pass makes a fresh key and certificate, so a retry gets new key values.
            Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=im1-test -keyout {key} -out {crt}");
            // The pfx is written beside the library assembly with SHA1 and 3DES protection, then
            // read back with the same password.
            Run("openssl", $"pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:pfxpass -inkey {key} -in {crt} -out {pfx}");
            certificate = new X509Certificate2(pfx, "pfxpass");
            // ExportParameters(true) includes the private values the loop condition checks.
            rsa = ((RSA)certificate.PrivateKey).ExportParameters(true);
        }
        while (new[] { rsa.D, rsa.P, rsa.Q, rsa.DP, rsa.DQ, rsa.InverseQ }.Any(value => value[0] == 0));
        // Runs only after a key passes the check, so the key pair store never receives a key it
        // would lose.
        Run("certmgr", $"-importKey -c -p pfxpass My {pfx}");
        // Soap puts this thumbprint into every SOAP settings object.
        return certificate.Thumbprint;
    }

    /// <summary>
    /// Reading Thumbprint.Value first makes sure the certificate exists; the callback runs
    /// afterwards, so a test can replace the thumbprint or address, and each call returns a new API
    /// over its own settings.
    /// </summary>
    static IEmisSoapApi Soap(Action<SoapSettings> change = null)
    {
        var settings = new SoapSettings { CertificateThumbprint = Thumbprint.Value };
        change?.Invoke(settings);
        return EmisApiFactory.BuildEmisSoapApi(settings, new Logger());
    }

    [Fact]
    public void SoapRecordCallsReadFileAndFetchAttachments()
    {
        var soap = Soap();
        Assert.True(soap.GetRecord("9990000001", out var record, out var error, out var outcome), error);
        Assert.Contains("Asthma", record);
        // The service keeps state between calls: the consultation filed here must show up in the
        // next read of the same record.
        Assert.True(soap.FileRecord(101, "<Consultation><Problem>Hay fever</Problem></Consultation>", out error, out outcome), error);
        Assert.True(soap.GetRecord("9990000001", out record, out error, out outcome));
        Assert.Contains("Hay fever", record);
        Assert.True(soap.GetAttachments("9990000001", out var list, out error, out outcome));
        Assert.Contains("letter.txt", list);
        // D1 is the attachment whose name the list above contained; its data comes back
        // base64-encoded and is decoded here as UTF-8 text.
        Assert.True(soap.GetAttachment("9990000001", "D1", out var attachment, out error, out outcome), error);
        Assert.Equal("letter.txt", attachment.FileName);
        Assert.Equal("Dear Dr Baker", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(attachment.FileData)));
    }

    [Fact]
    public void SoapDemographicCallsFindPatients()
    {
        var soap = Soap();
        // Demographics carry the name but not the clinical text, so Asthma from the record must be
        // absent.
        Assert.True(soap.GetDemographics("9990000001", out var demographics, out var error, out var outcome), error);
        Assert.Contains("Baker", demographics);
        Assert.DoesNotContain("Asthma", demographics);
        Assert.True(soap.Search("dunn", out var matches, out error, out outcome));
        Assert.Contains("9990000002", matches);
        Assert.DoesNotContain("9990000001", matches);
        // For this cut-off, GetChanges must list 9990000001 and leave out 9990000002.
        Assert.True(soap.GetChanges(new DateTime(2026, 1, 1), out var changes, out error, out outcome));
        Assert.Contains("9990000001", changes);
        Assert.DoesNotContain("9990000002", changes);
        // The same call is repeated under German culture; restoring the culture in finally keeps
        // it from leaking into later tests on this thread.
        var culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");   // dates written with dots
        try
        {
            Assert.True(soap.GetChanges(new DateTime(2026, 1, 1), out changes, out error, out outcome), error);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
        // The selected patient comes back as a typed identifier: type NhsNumber, value the first
        // test patient's number.
        Assert.True(soap.GetSelectedPatient(out var selected, out error, out outcome), error);
        Assert.Equal("NhsNumber", selected.Type);
        Assert.Equal("9990000001", selected.Value);
    }

    [Fact]
    public void SoapFaultsBadResponsesAndMissingCertificateAreErrors()
    {
        // A fault from the service gives false, the fault text as error and outcome -1.
        Assert.False(Soap().GetRecord("0000000000", out _, out var error, out var outcome));
        Assert.Equal("Patient not found - nhsNumber 0000000000", error);
        Assert.Equal(-1, outcome);
        Assert.False(Soap().GetAttachment("9990000001", "D9", out _, out error, out outcome));
        Assert.StartsWith("Attachment not found", error);

        // The licence server now answers on 18032 with a reply the client cannot read as a
        // GetRecord result, so it reports an invalid payload rather than a fault.
        LicenceServer.Program.Start("http://127.0.0.1:18032/");
        Assert.False(Soap(s => s.EmisIpAddress = "127.0.0.1:18032").GetRecord("9990000001", out _, out error, out outcome));
        Assert.Contains("Invalid GetRecord Payload", error);
        // No server in these tests is started on 18039, so the call cannot connect and outcome is
        // -2 rather than -1.
        Assert.False(Soap(s => s.EmisIpAddress = "127.0.0.1:18039").Search("x", out _, out error, out outcome));
        Assert.Equal(-2, outcome);

        // Both the thumbprint and the pfx name point at nothing, and the call must fail with a
        // certificate error.
        Assert.False(Soap(s => { s.CertificateThumbprint = "00"; s.CertificatePfxFileName = "none.pfx"; })
            .GetRecord("9990000001", out _, out error, out outcome));
        Assert.Contains("Invalid certificate", error);
    }

    // sshd on port 18033 with a test key, and PGP-encrypted extract files made with a gpg test key.
    static bool StartSftpServer()
    {
        // Starting from an empty work folder keeps files from an earlier run out of the remote
        // folder; it also deletes the key and certificate files MakeCertificate leaves, which are
        // no longer needed since the pfx sits beside the library.
        if (Directory.Exists(Work)) Directory.Delete(Work, true);
        // remote holds the good extract files, empty and corrupt serve the failure test, and gnupg
        // is gpg's home.
        foreach (var dir in new[] { "remote", "empty", "corrupt", "gnupg" }) Directory.CreateDirectory(Path.Combine(Work, dir));
        Func<string, string> at = name => Path.Combine(Work, name);
        // The client key has a passphrase and is written in PEM form; the host key has none so
        // sshd can load it unattended.
        Run("ssh-keygen", $"-q -t rsa -b 2048 -m PEM -N sshpass -f {at("id_rsa")}");
        Run("ssh-keygen", $"-q -t rsa -b 2048 -N \"\" -f {at("host_rsa")}");
        // Authorizing the client's own public key lets the extract API log in as the current user.
        File.Copy(at("id_rsa.pub"), at("authorized_keys"));
        // StrictModes no lets sshd accept key files in the temporary folder whatever their
        // permissions, the two ssh-rsa lines re-enable RSA SHA-1 signatures that OpenSSH turns off
        // by default, and internal-sftp serves files without an external binary.
        File.WriteAllText(at("sshd_config"), string.Join("\n", "HostKey " + at("host_rsa"), "AuthorizedKeysFile " + at("authorized_keys"),
            "PidFile " + at("sshd.pid"), "StrictModes no", "UsePAM no", "PasswordAuthentication no", "HostKeyAlgorithms +ssh-rsa",
            "PubkeyAcceptedAlgorithms +ssh-rsa", "Subsystem sftp internal-sftp", ""));
        // Run as root, sshd needs its privilege-separation directory to exist.
        if (Environment.UserName == "root") Directory.CreateDirectory("/run/sshd");
        // -D keeps sshd in the foreground as a child of this process and -e sends its log to
        // standard error.
        var sshd = Process.Start(new ProcessStartInfo("/usr/sbin/sshd", $"-D -e -p 18033 -f {at("sshd_config")}") { UseShellExecute = false });
        // When the test domain unloads, sshd and the gpg agent started by key generation are
        // stopped.
        AppDomain.CurrentDomain.DomainUnload += (s, e) => { sshd.Kill(); Run("gpgconf", $"--homedir {at("gnupg")} --kill gpg-agent"); };

        // Shared gpg arguments: a private home in the work folder and a loopback passphrase, so no
        // prompt appears.
        string gpg = $"--homedir {at("gnupg")} --batch --pinentry-mode loopback --passphrase gpgpass ";
        // The key script on standard input makes a key pair named Extract Test.
        Run("gpg", gpg + "--gen-key", "Key-Type: RSA\nKey-Length: 2048\nSubkey-Type: RSA\nSubkey-Length: 2048\nName-Real: Extract Test\nExpire-Date: 0\n%commit\n");
        // Another site's key, whose secret is not in the key file.
        Run("gpg", gpg + "--gen-key", "Key-Type: RSA\nKey-Length: 2048\nSubkey-Type: RSA\nSubkey-Length: 2048\nName-Real: Other Site\nExpire-Date: 0\n%commit\n");
        // Only Extract Test's secret key goes into the file the extract API decrypts with, so a
        // file must carry that recipient to be readable.
        Run("gpg", gpg + $"--export-secret-keys -o {at("secret.gpg")} \"Extract Test\"");
        // encrypt writes the plain CSV into the work folder and its encrypted copy into remote
        // with a .gpg suffix; any extra recipients are placed before Extract Test on the gpg
        // command line.
        Action<string, string, string> encrypt = (name, csv, recipients) =>
        {
            File.WriteAllText(at(name), csv);
            // Trust model always skips gpg's trust check on keys nobody has signed.
            Run("gpg", gpg + $"--trust-model always {recipients}-r \"Extract Test\" -o {at("remote/" + name + ".gpg")} -e {at(name)}");
        };
        string org = "6d3b7c1e-0000-4000-8000-000000000001";
        // patient builds one 37-column row; the test reads columns 9 and 11 back as Surname and
        // NhsNumber, and every column not set stays empty.
        Func<string, string, string, string> patient = (number, surname, nhs) =>
        {
            var f = Enumerable.Repeat("", 37).ToArray();
            f[0] = Guid.NewGuid().ToString(); f[1] = org; f[3] = "F"; f[4] = "1970-03-04"; f[7] = "Ann"; f[9] = surname;
            f[11] = nhs; f[12] = number; f[14] = "false"; f[20] = "LS1 4AP"; f[25] = Guid.NewGuid().ToString();
            f[27] = "false"; f[28] = "false"; f[29] = number == "102" ? "" : "false"; f[36] = "1";   // 102 leaves IsConfidential empty
            return string.Join(",", f);
        };
        string header = "Header,Row\n";
        // The older patient file holds 101 and 102, the newer one only 101 with a new surname, so
        // the parsed result must be Baker-Hall and Dunn: the newer file's row replaces the older
        // one for the same patient and the rest survive.
        encrypt("A81001_Extract_Patient_20261201090000_1.csv", header + patient("101", "Baker", "9990000001") + "\n" + patient("102", "Dunn", "9990000002") + "\n", "");
        // The newer file is for the other site too, whose key comes first.
        encrypt("A81001_Extract_Patient_20261202090000_1.csv", header + patient("101", "Baker-Hall", "9990000001") + "\n", "-r \"Other Site\" ");
        encrypt("A81001_Extract_UserInRole_20261201090000_1.csv", header + "0b1e9a57-0000-4000-8000-000000000002," + org + ",Dr,Jo,Khan,R0260,General Medical Practitioner,2010-01-01,,1\n", "");
        // The row's second column, 12345, is what GetOrganisation returns as Cdb.
        encrypt("A81001_Extract_Organisation_20261201090000_1.csv", header + org + ",12345,Park Surgery,A81001," + org + ",,GP Practice,2001-04-01,," + org + ",1\n", "");
        // A patient file damaged in transit: uncompressed, so the changed byte is in the data, not in the packets.
        var damaged = at("corrupt/A81001_Extract_Patient_20261203090000_1.csv.gpg");
        // The first patient file is encrypted again into the corrupt folder, which only the
        // failure test reads.
        Run("gpg", gpg + $"--trust-model always -r \"Extract Test\" --compress-algo none -o {damaged} -e {at("A81001_Extract_Patient_20261201090000_1.csv")}");
        var bytes = File.ReadAllBytes(damaged);
        // Flipping the low bit of the 60th byte from the end damages the encrypted data, so
        // decryption fails its integrity check.
        bytes[bytes.Length - 60] ^= 1;
        File.WriteAllBytes(damaged, bytes);

        // Waits up to 50 tries of 100 ms, about five seconds, and returns true only once sshd
        // accepts a connection.
        for (int i = 0; i < 50; i++)
        {
            try { new TcpClient("127.0.0.1", 18033).Close(); return true; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new Exception("sshd did not start");
    }

    /// <summary>
    /// Asserting Sftp.Value runs the server fixture first; the callback may then aim the settings
    /// at another folder or port.
    /// </summary>
    static IEmisExtractApi Extract(Action<ExtractSettings> change = null)
    {
        Assert.True(Sftp.Value);
        var settings = new ExtractSettings();
        change?.Invoke(settings);
        return EmisApiFactory.BuildEmisExtractApi(settings, new Logger());
    }

    [Fact]
    public void ExtractFilesAreDownloadedDecryptedAndParsedNewestLast()
    {
        Assert.True(Extract().GetPatients(out var patients, out var error, out var outcome), error);
        // Sorted because row order is not part of the check.
        Assert.Equal(new[] { "Baker-Hall 9990000001", "Dunn 9990000002" },
            patients.Select(p => p.Surname + " " + p.NhsNumber).OrderBy(s => s));
        Assert.True(Extract().GetUsers(out var users, out error, out outcome), error);
        Assert.Equal("Jo Khan", users.Single().GivenName + " " + users.Single().Surname);
        // Lowercase a81001 still finds the practice with code A81001.
        Assert.True(Extract().GetOrganisation("a81001", out var organisation, out error, out outcome), error);
        Assert.Equal("Park Surgery", organisation.OrganisationName);
        Assert.Equal(12345, organisation.Cdb);
    }

    [Fact]
    public void ExtractReportsMissingFilesAndConnectionFailures()
    {
        var empty = Path.Combine(Work, "empty");
        // An empty remote folder gives false, a message naming the folder and outcome -1.
        Assert.False(Extract(s => s.SftpRemoteFolder = empty).GetOrganisations(out var result, out var error, out var outcome));
        Assert.Equal("No Organisation gpg files found on the remote folder specified: " + empty, error);
        Assert.Equal(-1, outcome);
        // Nothing listens on 18039, and the error carries the extract prefix.
        Assert.False(Extract(s => s.SftpPort = 18039).GetPatients(out _, out error, out outcome));
        Assert.StartsWith("EMIS IM1 - EXTRACT: ", error);
        // corrupt holds only the damaged patient file.
        Assert.False(Extract(s => s.SftpRemoteFolder = Path.Combine(Work, "corrupt")).GetPatients(out _, out error, out outcome));
        Assert.Contains("integrity check", error);
    }
}
