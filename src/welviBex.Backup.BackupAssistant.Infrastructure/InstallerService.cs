/*
 * Drives the agent's lifecycle from the settings. The download server supplies version texts and
 * the setup program, which is saved to the temp folder and run with install, update or uninstall
 * switches; its exit code comes back as text. Local checks read the agent executable and plug-in
 * files, and the connection checks try TCP with a five-second limit.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.Infrastructure.SystemHandler;
using welviBex.Backup.BackupAssistant.SettingsLibary;
using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;

public class InstallerService : IInstallerService
{
    /// <summary>
    /// Static, so every call and every instance shares this one client.
    /// </summary>
    private static readonly HttpClient Http = new();

    /// <summary>
    /// DownloadAgent writes here and InstallAgent runs from here, so an install needs a prior
    /// download.
    /// </summary>
    private static string SetupFile => Path.Combine(Path.GetTempPath(), "setup.exe");

    private static string AgentFile => Path.Combine(Settings.Default.agentInstallPath, "buagent.exe");

    public Task<string> GetInstallPath()
    {
        return Task.FromResult(Settings.Default.agentInstallPath);
    }

    public Task<bool> IsAgentInstalled()
    {
        return Task.FromResult(File.Exists(AgentFile));
    }

    public Task<string> GetInstalledVersion()
    {
        return Task.FromResult(FileVersionInfo.GetVersionInfo(AgentFile).FileVersion!);
    }

    public async Task<string> GetCurrentVersion()
    {
        return (await Http.GetStringAsync(Settings.Default.downloadServer + "agent.txt")).Trim();
    }

    /// <summary>
    /// The installed plug-ins (the agent's <c>&lt;Name&gt;Plugin.dll</c> files), joined with ", ".
    /// </summary>
    public Task<string> GetPlugIns(string? installPath)
    {
        // "SQLPlugin.dll" becomes "SQL" by cutting the suffix's length off the file name; names
        // are sorted before joining.
        string[] plugIns = Directory.GetFiles(installPath ?? Settings.Default.agentInstallPath, "*Plugin.dll")
            .Select(file => Path.GetFileName(file)[..^"Plugin.dll".Length])
            .Order()
            .ToArray();
        return Task.FromResult(plugIns.Length == 0 ? Translations.INSTALLER_NOPLUGINSFOUND : string.Join(", ", plugIns));
    }

    public async Task<bool> IsAssistCurrent()
    {
        // Version.Parse throws on text that is not a version. The assistant counts as current when
        // its version equals or exceeds the offered one, so an offered "999.0" makes it outdated.
        var current = Version.Parse((await Http.GetStringAsync(Settings.Default.downloadServer + "assistant.txt")).Trim());
        return Assembly.GetEntryAssembly()!.GetName().Version >= current;
    }

    public Task<string> GetAssistantDownload()
    {
        return Task.FromResult(Settings.Default.downloadServer + "BackupAssistant.exe");
    }

    public async Task DownloadAgent()
    {
        await File.WriteAllBytesAsync(SetupFile, await Http.GetByteArrayAsync(Settings.Default.downloadServer + "setup.exe"));
    }

    public async Task<string> InstallAgent(string arguments)
    {
        // The exit code is returned as decimal text, for example "0".
        return (await AgentFunctionService.Run(new ProcessStartInfo(SetupFile, arguments))).ToString();
    }

    public async Task<string> UpdateAgent()
    {
        // The setup program is downloaded again on every update and uninstall.
        await DownloadAgent();
        return await InstallAgent("/s /v\"/qn\"");
    }

    public async Task<string> UninstallAgent()
    {
        await DownloadAgent();
        return await InstallAgent("/s /x /v\"/qn\"");
    }

    public Task<bool> GetPortalConnection()
    {
        return CanConnect(Settings.Default.portalAddress);
    }

    public Task<bool> GetAmpConnection()
    {
        return CanConnect(Settings.Default.ampAddress);
    }

    public void OpenWiki(string link)
    {
        Process.Start(new ProcessStartInfo { FileName = link, UseShellExecute = true });
    }

    private static async Task<bool> CanConnect(string address)
    {
        // The scheme prefix lets Uri split a "host:port" setting into host and port; a setting
        // without a port yields -1, which makes the connect attempt fail and the result false.
        var target = new Uri("tcp://" + address);
        using var client = new TcpClient();
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(5));
        try
        {
            await client.ConnectAsync(target.Host, target.Port, timeout.Token);
            return true;
        }
        catch (Exception)
        {
            // Refusal, an unknown host and the five-second cancellation all end here as false.
            return false;
        }
    }
}
