/*
 * Holds what a message box button shows and the answer a click on it gives.
 */
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs
{
    public interface IMessageBoxButtonViewModel
    {
        string Text { get; }

        MessageBoxAnswer Answer { get; }

        MessageBoxButtonStyle Style { get; }
    }
}
