/*
 * Returns the agent's server entry, or null where none exists.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;

using welviBex.Backup.BackupAssistant.Domain.Models;

public interface IAgentConfigurationService
{
    Server? GetServer();
}
