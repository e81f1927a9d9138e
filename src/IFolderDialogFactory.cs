/*
 * Supplies the folder dialog that callers then show through IDisplayFolderDialog.
 */
namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IFolderDialogFactory
    {
        IDisplayFolderDialog Create();
    }
}
