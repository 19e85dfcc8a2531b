/*
 * Re-registers the agent with a login and password, and checks that a registration was logged.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;

using System.Threading.Tasks;

public interface IReRegisterService
{
    Task<bool> ReRigsterAgent(string userName, string password);

    Task<bool> CheckRegistration();
}
