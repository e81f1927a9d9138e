/*
 * A modal message box window whose buttons carry their answer in Tag. Clicking any button writes
 * that answer to the view model and closes the window, and the caller then reads the answer.
 */
using System.Windows;
using System.Windows.Controls;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for MessageBoxView.xaml
    /// </summary>
    internal partial class MessageBoxView
    {
        public MessageBoxView(IMessageBoxViewModel viewModel, Window? window)
        {
            messageBoxViewModel = viewModel;
            InitializeComponent();
            Owner = window;
            DataContext = viewModel;
        }

        private void AnyButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A button without a MessageBoxAnswer tag still closes the window but leaves the
            // selected answer unchanged.
            if (sender is Button { Tag: MessageBoxAnswer answer })
            {
                messageBoxViewModel.SelectedAnswer = answer;
            }

            Close();
        }

        private readonly IMessageBoxViewModel messageBoxViewModel;
    }
}
