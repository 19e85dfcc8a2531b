/*
 * Bindable description of a server in which the account, computer name and network address each
 * raise PropertyChanged when set. The vault name is derived from the network address, so setting
 * the address also announces a vault name change.
 */
namespace welviBex.Backup.BackupAssistant.Domain.Models;

using System.ComponentModel;
using System.Runtime.CompilerServices;

public class Server : INotifyPropertyChanged
{
    private string? _account;

    private string? _computerName;

    private string? _netAddress;

    public event PropertyChangedEventHandler? PropertyChanged;

    public void OnPropertyChanged(string name)
    {
        if (PropertyChanged is not null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }

    public string? Account
    {
        get { return _account; }
        set { _account = value; OnPropertyChanged(nameof(Account)); }
    }

    public string? ComputerName
    {
        get { return _computerName; }
        set { _computerName = value; OnPropertyChanged(nameof(ComputerName));  }
    }

    public string? NetAddress
    {
        get { return _netAddress; }
        set
        {
            _netAddress = value;
            OnPropertyChanged(nameof(NetAddress));
            OnPropertyChanged(nameof(VaultName));
        }
    }

    public string? VaultName
    {
        get
        {
            // Takes the text before the first dot: "srv01.example.local" gives "srv01". An address
            // without a dot is returned whole, and a null or empty address gives null.
            if (!string.IsNullOrEmpty(NetAddress))
            {
                int dotIndex = NetAddress.IndexOf('.');
                return dotIndex < 0 ? NetAddress : NetAddress.Substring(0, dotIndex);
            }
            else
            {
                return null;
            }
        }
    }
}
