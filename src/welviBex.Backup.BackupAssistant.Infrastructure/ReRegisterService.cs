/*
 * Re-registers the installed agent by running its executable with a re-register command line, then
 * confirms success in the agent's registration log.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.Infrastructure.SystemHandler;
using welviBex.Backup.BackupAssistant.SettingsLibary;

public class ReRegisterService : IReRegisterService
{
    public async Task<bool> ReRigsterAgent(string userName, string password)
    {
        var amp = new Uri("tcp://" + Settings.Default.ampAddress);
        string buagent = Path.Combine(Settings.Default.agentInstallPath, "buagent.exe");
        // Each argument is a separate list entry, so a login or password with spaces stays one
        // argument; the AMP host and port come from the ampAddress setting.
        int exitCode = await AgentFunctionService.Run(new ProcessStartInfo(buagent, new[]
        {
            "-cmdline", "--reregister", "--amplogin", userName, "--amppassword", password,
            "--ampserver", amp.Host, "--ampport", amp.Port.ToString(),
        }));
        // Because && short-circuits, a nonzero exit returns false without reading the log, even
        // while the log still holds an earlier success.
        return exitCode == 0 && await CheckRegistration();
    }

    /// <summary>
    /// The agent logs a successful registration at the portal with the event ID 4598.
    /// </summary>
    public Task<bool> CheckRegistration()
    {
        string logFile = Path.Combine(Settings.Default.agentInstallPath, "WebCCRegister.XLOG");
        // A missing log gives false; otherwise one line with the marker suffices.
        return Task.FromResult(File.Exists(logFile) && File.ReadLines(logFile).Any(line => line.Contains("ID=\"4598\"")));
    }
}
