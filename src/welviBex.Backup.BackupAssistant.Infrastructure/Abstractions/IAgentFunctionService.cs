/*
 * Finds the agent, runs programs, and stops or starts the agent's service and processes.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;

using System.Threading.Tasks;

public interface IAgentFunctionService
{
    Task<string> GetInstallPath();

    Task ProcessHandler(string fileName, string arguments);

    Task StopWelviBexBackupServiceAndProcesses();

    Task StartWelviBexBackupService();
}
