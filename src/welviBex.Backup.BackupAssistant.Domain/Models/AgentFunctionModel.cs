/*
 * Plain data holder for one job's display values: name, status, color, backup size and last backup
 * time, all optional strings.
 */
namespace welviBex.Backup.BackupAssistant.Domain.Models;

public class AgentFunctionModel
{
    public string? JobName { get; set; }

    public string? JobStatus { get; set; }

    public string? JobColor { get; set; }

    public string? BackupSize { get; set; }

    public string? LastBackup { get; set; }
}
