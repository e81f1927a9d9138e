/*
 * Creates a new folder dialog object on each call.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.Views.Dialogs
{
    internal class FolderDialogFactory : IFolderDialogFactory
    {
        public IDisplayFolderDialog Create()
        {
            return new DisplayFolderDialog();
        }
    }
}
