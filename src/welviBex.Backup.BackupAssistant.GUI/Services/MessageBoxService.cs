/*
 * A Wpf.Ui MessageBox subclass whose EndInit just calls the base and whose constructor calls the
 * parameterless base constructor.
 */
#nullable enable
using System.Windows.Forms;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using Wpf.Ui.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Services
{
    public class MessageBoxService : Wpf.Ui.Controls.MessageBox
    {
        public override void EndInit()
        {
            base.EndInit();
        }

        public MessageBoxService(string title, string text) : base()
        {
            
        }

    }
}
