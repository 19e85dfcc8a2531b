/*
 * Each test gets a fresh instance, so the constructor sets up a new temp folder, HTTP file server
 * and portal listener, and Dispose removes them. The constructor rewrites the settings through the
 * indexer. Settings.Default and the temp setup path are shared across the process, so parallel
 * tests are switched off for the assembly. The install tests download and run the setup program,
 * then check what it left in the install folder.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using welviBex.Backup.BackupAssistant.Infrastructure;
using welviBex.Backup.BackupAssistant.SettingsLibary;
using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace welviBex.Backup.BackupAssistant.Tests;

/// <summary>
/// The agent services against this machine: the settings point at a temp install folder, a loopback HTTP listener
/// as the vendor's download server (serving stubs/agent/setup.exe), and loopback TCP listeners as portal and AMP.
/// </summary>
public sealed class AgentServicesTests : IDisposable
{
    /// <summary>
    /// Setup arguments asking for registration with an AMP address, credentials and the SQL
    /// feature; the first test expects an SQL plug-in, a logged registration, the account and the
    /// vault name "vault3" from them.
    /// </summary>
    private const string Register = "/s /v\" REGISTERWITHWEBCC=True AMPNWADDRESS=vault3.example.test AMPUSERNAME=\\\"user@example.test\\\" AMPPASSWORD=\\\"secret\\\" FEATURESQL=ON /qn\"";

    /// <summary>
    /// Field initializers run for each test, so each test has its own empty install root.
    /// </summary>
    private readonly string _installDir = Directory.CreateTempSubdirectory("agent").FullName;
    private readonly HttpListener _downloadServer = new();
    private readonly TcpListener _portal = new(IPAddress.Loopback, 0);
    /// <summary>
    /// Served files, keyed by path without the leading slash; a test may add entries, as the
    /// assistant version test does.
    /// </summary>
    private readonly Dictionary<string, byte[]> _files = new();
    private readonly InstallerService _installer = new();
    private readonly ReRegisterService _reRegister = new();

    public AgentServicesTests()
    {
        string setup = Path.Combine(AppContext.BaseDirectory, "stubs", "agent", "setup.exe");
        _files["setup.exe"] = File.ReadAllBytes(setup);
        _files["agent.txt"] = "10.5.1.123\n"u8.ToArray();

        int port = FreePort();
        _downloadServer.Prefixes.Add($"http://127.0.0.1:{port}/");
        _downloadServer.Start();
        // The serve loop runs in the background and ends when Stop makes GetContextAsync throw.
        _ = Serve();
        _portal.Start();

        Settings.Default["agentInstallPath"] = Path.Combine(_installDir, "Agent") + Path.DirectorySeparatorChar;
        Settings.Default["downloadServer"] = $"http://127.0.0.1:{port}/";
        Settings.Default["portalAddress"] = _portal.LocalEndpoint.ToString();
        // A port that was free a moment ago and gets no listener, so the AMP check sees a refused
        // connection.
        Settings.Default["ampAddress"] = $"127.0.0.1:{FreePort()}";
        // Child processes inherit this variable, which names the same folder as the settings.
        Environment.SetEnvironmentVariable("AGENT_INSTALL_DIR", Path.Combine(_installDir, "Agent"));
    }

    public void Dispose()
    {
        _downloadServer.Stop();
        _portal.Stop();
        Directory.Delete(_installDir, true);
    }

    [Fact]
    public async Task DownloadAndInstallWithAPlugInRegistersTheAgentAtThePortal()
    {
        // "0" is the setup program's exit code as text.
        Assert.Equal("0", await DownloadAndInstall(Register));

        Assert.True(await _installer.IsAgentInstalled());
        Assert.Equal("SQL", await _installer.GetPlugIns(await _installer.GetInstallPath()));
        Assert.True(await _reRegister.CheckRegistration());
        var server = new AgentConfigurationService().GetServer();
        Assert.Equal("user@example.test", server?.Account);
        Assert.Equal("vault3", server?.VaultName);
    }

    [Fact]
    public async Task UninstallRemovesTheAgentAndFailsWhereNothingIsInstalled()
    {
        await DownloadAndInstall("/s /v\"/qn\"");
        Assert.Equal(Translations.INSTALLER_NOPLUGINSFOUND, await _installer.GetPlugIns(null));
        // After a plain install the test expects no configuration file, so GetServer gives null.
        Assert.Null(new AgentConfigurationService().GetServer());

        Assert.Equal("0", await _installer.UninstallAgent());
        Assert.False(await _installer.IsAgentInstalled());

        // 1605 (nothing installed), which a Unix exit code holds as one byte
        Assert.Equal((1605 % 256).ToString(), await _installer.UninstallAgent());
    }

    [Fact]
    public async Task ReRegistrationSucceedsOnlyWithAPassword()
    {
        await DownloadAndInstall("/s /v\"/qn\"");

        // An empty password must fail; the next call succeeds and sets the configuration's
        // NetAddress to the AMP host 127.0.0.1.
        Assert.False(await _reRegister.ReRigsterAgent("user@example.test", ""));
        Assert.True(await _reRegister.ReRigsterAgent("user@example.test", "secret"));
        Assert.Equal("127.0.0.1", new AgentConfigurationService().GetServer()?.NetAddress);
        // a failed re-registration stays failed though the log holds the earlier success
        Assert.False(await _reRegister.ReRigsterAgent("user@example.test", ""));
    }

    [Fact]
    public async Task CurrentAgentVersionIsTheDownloadServersText()
    {
        Assert.Equal("10.5.1.123", await _installer.GetCurrentVersion());
    }

    [Theory]
    [InlineData("0.0.0.1", true)]
    [InlineData("999.0", false)]
    public async Task AssistantIsCurrentUnlessTheServerOffersAHigherVersion(string offered, bool current)
    {
        _files["assistant.txt"] = System.Text.Encoding.ASCII.GetBytes(offered);

        Assert.Equal(current, await _installer.IsAssistCurrent());
    }

    [Fact]
    public async Task ConnectionIsUpWhereAListenerAnswersAndDownWhereNoneDoes()
    {
        Assert.True(await _installer.GetPortalConnection());
        // The portal port has a listener and the AMP port none, so the results are true and false.
        Assert.False(await _installer.GetAmpConnection());
    }

    [Fact]
    public async Task InstalledVersionIsTheAgentFilesFileVersion()
    {
        string agent = Path.Combine(_installDir, "Agent", "buagent.exe");
        Directory.CreateDirectory(Path.GetDirectoryName(agent)!);
        // Copies the xUnit assembly as buagent.exe to get a file whose file version is known from
        // its attribute.
        File.Copy(typeof(FactAttribute).Assembly.Location, agent);

        Assert.Equal(typeof(FactAttribute).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()!.Version, await _installer.GetInstalledVersion());
    }

    private async Task<string> DownloadAndInstall(string arguments)
    {
        await _installer.DownloadAgent();
        // Windows runs a downloaded .exe; here the test gives the script its run bit.
        if (!OperatingSystem.IsWindows())
        {
            // Sets exactly user read, write and execute, replacing any other mode bits.
            File.SetUnixFileMode(Path.Combine(Path.GetTempPath(), "setup.exe"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        }

        return await _installer.InstallAgent(arguments);
    }

    private async Task Serve()
    {
        while (_downloadServer.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _downloadServer.GetContextAsync();
            }
            catch (HttpListenerException)
            {
                return;
            }

            // An unknown path gets 404, which makes GetStringAsync and GetByteArrayAsync throw.
            if (_files.TryGetValue(context.Request.Url!.AbsolutePath.TrimStart('/'), out var content))
            {
                await context.Response.OutputStream.WriteAsync(content);
            }
            else
            {
                context.Response.StatusCode = 404;
            }

            context.Response.Close();
        }
    }

    private static int FreePort()
    {
        // Port 0 lets the system pick a free port; the listener stops at once, so another process
        // could take the port first.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
