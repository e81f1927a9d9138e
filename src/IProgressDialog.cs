/*
 * Handle on an open progress dialog, used to close it.
 */
namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IProgressDialog
    {
        void Close();
    }
}
