/*
 * Opens a Windows Forms folder picker that can create new folders and returns the chosen path, or
 * null if the user does not confirm.
 */
using System.Windows.Forms;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.Views.Dialogs
{
    internal class DisplayFolderDialog : IDisplayFolderDialog, IContainerInstance
    {
        public string? Show(string description, string? startFolder = null)
        {
            using FolderBrowserDialog folderBrowserDialog = new()
            {
                Description = description,
                ShowNewFolderButton = true,
                SelectedPath = !string.IsNullOrEmpty(startFolder) ? startFolder : string.Empty
            };

            // Any result other than OK, including Cancel, gives null and never an empty string.
            return folderBrowserDialog.ShowDialog() == DialogResult.OK ? folderBrowserDialog.SelectedPath : null;
        }
    }
}
