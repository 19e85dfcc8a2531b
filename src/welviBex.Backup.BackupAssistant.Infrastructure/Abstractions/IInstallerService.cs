/*
 * The installer page's work: path and version checks, plug-in list, download, install, update and
 * uninstall of the agent, connection tests and help links.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;

using System.Threading.Tasks;

public interface IInstallerService
{
    Task<string> GetInstallPath();

    Task<bool> IsAgentInstalled();

    Task<string> GetInstalledVersion();

    Task<string> GetCurrentVersion();

    Task<string> GetPlugIns(string? installPath);

    Task<bool> IsAssistCurrent();

    Task<string> GetAssistantDownload();

    Task DownloadAgent();

    Task<string> InstallAgent(string arguments);

    Task<string> UpdateAgent();

    Task<string> UninstallAgent();

    Task<bool> GetPortalConnection();

    Task<bool> GetAmpConnection();

    void OpenWiki(string link);
}
