/*
 * Shows a message box and returns the answer tied to the chosen button, with a one-button
 * shorthand.
 */
using System.Collections.Generic;

namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IDisplayMessageBox
    {
        MessageBoxAnswer ShowDialog(string title, string message, IReadOnlyList<MessageBoxButtonInfo> buttons);

        MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button);
    }
}
