/*
 * Bindable model of one backup job whose setters raise PropertyChanged so a bound view refreshes,
 * including for properties derived from the one that was set. Checking state flows down a chain:
 * IsEnabled gates IsChecked, and IsChecked gates IsFtpUploadChecked, so clearing a higher level
 * hides the ones below it. Disk usage is stored as two nullable numbers and exposed as a formatted
 * percentage that is re-announced whenever either number changes. Status, color, size, last-backup
 * and job-type values are plain auto-properties that raise no notifications, so bound views must
 * be refreshed by other means when they change.
 */
namespace welviBex.Backup.BackupAssistant.Domain.Models;

using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

public class Job : INotifyPropertyChanged
{
    private bool _isChecked = default;

    private string? _name = default;

    private string? _safeset = default;

    private string? _backupPath = default;

    private double? _totalDiskSpaceOfBackupDrive = default;

    private double? _usedDiskSpaceOfBackupDrive = default;

    private bool _isFtpUploadChecked = default;

    private FtpServer? _ftpCredentials = default;

    public event PropertyChangedEventHandler? PropertyChanged = default;

    /// <summary>
    /// Raises PropertyChanged only when at least one handler is attached; callers pass the property
    /// name, usually through nameof.
    /// </summary>
    public void OnPropertyChanged(string name)
    {
        if (PropertyChanged is not null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }

    public string? JobStatus { get; set; }

    public string? JobColor { get; set; }

    public string? BackupSize { get; set; }

    public string? LastBackup { get; set; }

    public string? AddedToInitial { get; set; }

    public string? JobType { get; set; }

    public bool IsChecked
    {
        get
        {
            // IsEnabled always returns true, so this returns the stored flag; the guard makes a
            // disabled job read as unchecked.
            if (IsEnabled is false)
            {
                return false;
            }

            return _isChecked;
        }

        set
        {
            _isChecked = value;
            OnPropertyChanged(nameof(IsChecked));

            // Checking sets the translated added-to-initial label and announces it; unchecking
            // clears the label, and that change is announced by the block below.
            if (_isChecked is true)
            {
                AddedToInitial = Translations.AGENTFUNCTION_ADDEDTOINITIAL;
                OnPropertyChanged(nameof(AddedToInitial));
            }
            else
            {
                AddedToInitial = string.Empty;
            }

            // Unchecking also clears the stored FTP upload flag, so checking the job again later
            // does not bring back an earlier upload choice.
            if (value is false)
            {
                IsFtpUploadChecked = false;
                OnPropertyChanged(nameof(AddedToInitial));
            }
        }
    }

    public string? Name
    {
        get { return _name; }
        set { _name = value; OnPropertyChanged(nameof(Name)); }
    }

    public string? Safeset
    {
        get { return _safeset; }
        set { _safeset = value; OnPropertyChanged(nameof(Safeset)); }
    }

    public string? BackupPath
    {
        get
        {
            return _backupPath;
        }

        set
        {
            _backupPath = value;
            OnPropertyChanged(nameof(BackupPath));

            // IsEnabled is re-announced only when the new path is non-blank; clearing the path
            // raises no IsEnabled change.
            if (!string.IsNullOrWhiteSpace(_backupPath))
            {
                OnPropertyChanged(nameof(IsEnabled));
            }
        }
    }

    public double? TotalDiskSpaceOfBackupDrive
    {
        get
        {
            return _totalDiskSpaceOfBackupDrive;
        }

        set
        {
            _totalDiskSpaceOfBackupDrive = value;
            OnPropertyChanged(nameof(TotalDiskSpaceOfBackupDrive));
            // The derived percentage depends on this value, so it is announced here too; the
            // used-space setter does the same.
            OnPropertyChanged(nameof(DiskSpaceUsageOfBackupDrive));
        }
    }

    public double? UsedDiskSpaceOfBackupDrive
    {
        get
        {
            return _usedDiskSpaceOfBackupDrive;
        }

        set
        {
            _usedDiskSpaceOfBackupDrive = value;
            OnPropertyChanged(nameof(UsedDiskSpaceOfBackupDrive));
            OnPropertyChanged(nameof(DiskSpaceUsageOfBackupDrive));
        }
    }

    public string DiskSpaceUsageOfBackupDrive
    {
        get
        {
            // Both numbers must be set, otherwise this reports "100%". Example: used 50 and total
            // 200 give 0.25 * 100 = 25, shown as "25%"; used 1 and total 3 round to "33.33%". A
            // total of zero gives infinity or NaN from double division rather than an exception.
            if (UsedDiskSpaceOfBackupDrive is not null && TotalDiskSpaceOfBackupDrive is not null)
            {
                return $"{Math.Round((double)(UsedDiskSpaceOfBackupDrive / TotalDiskSpaceOfBackupDrive) * 100, 2)}%";
            }

            return "100%";
        }
    }

    public bool IsEnabled
    {
        get
        {
            return true;
        }
    }

    public bool IsFtpEnabled
    {
        get
        {
            return true;
        }
    }

    public bool IsFtpUploadChecked
    {
        get
        {
            // Reads false whenever the job is unchecked, even if the stored flag is true, so the
            // upload option never appears active without its job.
            if (IsEnabled is false || IsChecked is false)
            {
                return false;
            }

            return _isFtpUploadChecked;
        }

        set
        {
            _isFtpUploadChecked = value;
            OnPropertyChanged(nameof(IsFtpUploadChecked));
        }
    }

    public FtpServer? FtpCredentials
    {
        get { return _ftpCredentials; }
        set { _ftpCredentials = value; OnPropertyChanged(nameof(FtpCredentials)); }
    }
}
