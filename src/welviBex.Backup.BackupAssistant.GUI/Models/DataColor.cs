/*
 * Wraps one optional Brush in a value type; Color may be null.
 */
#nullable enable
using System.Windows.Media;

namespace welviBex.Backup.BackupAssistant.GUI.Models;

public struct DataColor
{
    public Brush? Color { get; set; }
}
