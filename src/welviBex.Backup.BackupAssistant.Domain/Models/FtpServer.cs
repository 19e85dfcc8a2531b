/*
 * Holds FTP connection settings: the host is fixed by its initializer and cannot be set, while the
 * port (default 21) and the login credentials can.
 */
namespace welviBex.Backup.BackupAssistant.Domain.Models;

using System;

public class FtpServer
{
    public string? Uri { get; } = "ftp43.storage.example";

    public int Port { get; set; } = 21;

    public string? Username { get; set; }

    public string? Password { get; set; }
}
