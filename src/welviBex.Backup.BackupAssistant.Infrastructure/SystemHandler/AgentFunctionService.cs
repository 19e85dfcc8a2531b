/*
 * Runs programs for the agent and controls its Windows service through PowerShell, selecting
 * services by a display-name wildcard. The installer and re-register services share the Run
 * helper.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure.SystemHandler;

using System.Diagnostics;
using System.Threading.Tasks;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.SettingsLibary;

public class AgentFunctionService : IAgentFunctionService
{
    private const string ServiceFilter = "Get-Service -DisplayName \"WELROLOR Cloud Backup*\"";

    public Task<string> GetInstallPath()
    {
        return Task.FromResult(Settings.Default.agentInstallPath);
    }

    public Task ProcessHandler(string fileName, string arguments)
    {
        // Run's exit code is dropped here, so callers learn only that the process finished.
        return Run(new ProcessStartInfo(fileName, arguments));
    }

    public Task StopWelviBexBackupServiceAndProcesses()
    {
        // Services are stopped first, then remaining buagent processes are killed;
        // SilentlyContinue stops Get-Process from erroring when none run.
        return ProcessHandler("powershell.exe", ServiceFilter + " | Stop-Service -Force; Get-Process buagent -ErrorAction SilentlyContinue | Stop-Process -Force");
    }

    public Task StartWelviBexBackupService()
    {
        return ProcessHandler("powershell.exe", ServiceFilter + " | Start-Service");
    }

    /// <summary>
    /// Runs a program, waits for it and returns its exit code.
    /// </summary>
    internal static async Task<int> Run(ProcessStartInfo startInfo)
    {
        // Shell execution is turned off whatever the caller set, so the file is started directly
        // as a program.
        startInfo.UseShellExecute = false;
        using Process process = Process.Start(startInfo)!;
        await process.WaitForExitAsync();
        return process.ExitCode;
    }
}
