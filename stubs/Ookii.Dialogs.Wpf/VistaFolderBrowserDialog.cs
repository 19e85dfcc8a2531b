// Stand-in for the Ookii.Dialogs.Wpf package: the folder dialog, handed on to Windows Forms' FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs.Wpf
{
    public class VistaFolderBrowserDialog
    {
        public Environment.SpecialFolder RootFolder { get; set; } = Environment.SpecialFolder.Desktop;

        public string SelectedPath { get; set; } = string.Empty;

        /// <summary>Shows the dialog; true where the user chose a folder.</summary>
        public bool? ShowDialog()
        {
            using var dialog = new FolderBrowserDialog { RootFolder = RootFolder, SelectedPath = SelectedPath };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            SelectedPath = dialog.SelectedPath;
            return true;
        }
    }
}
