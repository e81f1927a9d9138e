/*
 * Shows a modal message box built from factory delegates and returns the answer the user picked.
 * Each button description becomes a button view model, and the title and message are packed into a
 * tuple for the box view model. The view is created with the currently active window as its owner.
 * After the modal call returns, the answer is read back from the view model, which the view sets
 * when a button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Dialogs
{
    internal class DisplayMessageBox : IDisplayMessageBox, IContainerInstance
    {
        public DisplayMessageBox(
            Func<IMessageBoxViewModel, Window, MessageBoxView> messageBoxFactory,
            Func<Tuple<string, string>, IReadOnlyList<IMessageBoxButtonViewModel>, IMessageBoxViewModel> messageBoxViewModelFactory,
            Func<MessageBoxButtonInfo, IMessageBoxButtonViewModel> messageBoxButtonViewModelFactory,
            ICurrentActiveWindow currentActiveWindow)
        {
            this.messageBoxFactory = messageBoxFactory;
            this.messageBoxViewModelFactory = messageBoxViewModelFactory;
            this.messageBoxButtonViewModelFactory = messageBoxButtonViewModelFactory;
            this.currentActiveWindow = currentActiveWindow;
        }

        public MessageBoxAnswer ShowDialog(string title, string message, IReadOnlyList<MessageBoxButtonInfo> buttons)
        {
            IMessageBoxButtonViewModel[] buttonViewModels = [.. buttons.Select(button => messageBoxButtonViewModelFactory(button))];
            IMessageBoxViewModel messageBoxViewModel = messageBoxViewModelFactory(new Tuple<string, string>(title, message), buttonViewModels);
            // This can be null when no window is active, and the box then opens without an owner.
            Window? ownerWindow = currentActiveWindow.GetCurrentActiveWindow();

            MessageBoxView messageBox = messageBoxFactory(messageBoxViewModel, ownerWindow);

            // Blocks until the box closes, so SelectedAnswer is read only after the user acts. If
            // the window is closed without a button, the view model's existing value is returned.
            messageBox.ShowDialog();

            return messageBoxViewModel.SelectedAnswer;
        }

        public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button)
        {
            // Wraps the single button in a one-element list.
            return ShowDialog(title, message, [button]);
        }

        private readonly Func<IMessageBoxViewModel, Window, MessageBoxView> messageBoxFactory;
        private readonly Func<Tuple<string, string>, IReadOnlyList<IMessageBoxButtonViewModel>, IMessageBoxViewModel> messageBoxViewModelFactory;
        private readonly Func<MessageBoxButtonInfo, IMessageBoxButtonViewModel> messageBoxButtonViewModelFactory;
        private readonly ICurrentActiveWindow currentActiveWindow;
    }
}
