/*
 * Asks for a folder, showing a description, and returns its path or null.
 */
namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IDisplayFolderDialog
    {
        string? Show(string description, string? startFolder = null);
    }
}
