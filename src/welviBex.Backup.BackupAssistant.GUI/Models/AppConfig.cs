namespace welviBex.Backup.BackupAssistant.GUI.Models;

/// <summary>
/// Holds the configurations folder and the application properties file name.
/// </summary>
public class AppConfig
{
    /// <summary>
    /// Gets or sets the configurations folder.
    /// </summary>
    public string ConfigurationsFolder { get; set; }

    /// <summary>
    /// Gets or sets the application properties file name.
    /// </summary>
    public string AppPropertiesFileName { get; set; }

}
