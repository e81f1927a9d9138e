/*
 * Holds the data a message box view binds to; SelectedAnswer is writable so the view can record
 * the chosen button's answer.
 */
using System.Collections.Generic;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs
{
    public interface IMessageBoxViewModel
    {
        string Title { get; }

        string Message { get; }

        IReadOnlyList<IMessageBoxButtonViewModel> Buttons { get; }

        MessageBoxAnswer SelectedAnswer { get; set; }
    }
}
