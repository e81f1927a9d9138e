/*
 * Holds the title, message and buttons a message box view shows, plus the answer the box ends
 * with, which starts as None.
 */
using System;
using System.Collections.Generic;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs
{
    internal class MessageBoxViewModel : IMessageBoxViewModel
    {
        /// <summary>
        /// Item1 becomes the title and Item2 the message.
        /// </summary>
        public MessageBoxViewModel(Tuple<string, string> titleAndMessage, IReadOnlyList<IMessageBoxButtonViewModel> buttons)
        {
            Title = titleAndMessage.Item1;
            Message = titleAndMessage.Item2;
            Buttons = buttons;
        }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<IMessageBoxButtonViewModel> Buttons { get; }

        public MessageBoxAnswer SelectedAnswer { get; set; } = MessageBoxAnswer.None;
    }
}
