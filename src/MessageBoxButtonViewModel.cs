/*
 * Wraps a caller's button description as the read-only view model a message box binds to, copying
 * its text, answer and style once in the constructor.
 */
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs
{
    internal class MessageBoxButtonViewModel : IMessageBoxButtonViewModel
    {
        public MessageBoxButtonViewModel(MessageBoxButtonInfo buttonInfo)
        {
            Text = buttonInfo.Text;
            Answer = buttonInfo.Answer;
            Style = buttonInfo.Style;
        }

        public string Text { get; }

        public MessageBoxAnswer Answer { get; }

        public MessageBoxButtonStyle Style { get; }
    }
}
