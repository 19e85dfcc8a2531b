/*
 * Reads the agent's configuration file in the configured install folder into a Server with
 * account, computer name and network address.
 */
namespace welviBex.Backup.BackupAssistant.Infrastructure;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using welviBex.Backup.BackupAssistant.Domain.Models;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.SettingsLibary;

public class AgentConfigurationService : IAgentConfigurationService
{
    /// <summary>
    /// Reads the agent's <c>agent.cfg</c> (Key=Value lines); null where the agent has none.
    /// </summary>
    public Server? GetServer()
    {
        string configFile = Path.Combine(Settings.Default.agentInstallPath, "agent.cfg");
        if (!File.Exists(configFile))
        {
            return null;
        }

        // Each line is split at its first '=' only, so "NetAddress = a=b" gives key NetAddress and
        // value "a=b". Lines without '=' are dropped, keys match case-insensitively, and
        // ToDictionary throws when a key appears twice.
        var values = File.ReadLines(configFile)
            .Select(line => line.Split('=', 2))
            .Where(pair => pair.Length == 2)
            .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim(), StringComparer.OrdinalIgnoreCase);

        // A key missing from the file leaves its property null.
        return new Server
        {
            Account = values.GetValueOrDefault("Account"),
            ComputerName = values.GetValueOrDefault("ComputerName"),
            NetAddress = values.GetValueOrDefault("NetAddress"),
        };
    }
}
