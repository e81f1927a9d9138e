/*
 * A WPF progress window that exposes its message and cancel-button visibility as dependency
 * properties for the XAML to bind. However the window closes, whether through the cancel button,
 * the interface Close or the window itself, it runs the cancel callback. It then gives focus back
 * to the owner if that window is still visible.
 */
using System;
using System.Windows;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for ProgressDialog.xaml
    /// </summary>
    public partial class ProgressDialog : IProgressDialog
    {
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(ProgressDialog), new PropertyMetadata(null));

        public static readonly DependencyProperty ShowCancelButtonProperty =
            DependencyProperty.Register("ShowCancelButton", typeof(bool), typeof(ProgressDialog), new PropertyMetadata(false));

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public bool ShowCancelButton
        {
            get => (bool)GetValue(ShowCancelButtonProperty);
            set => SetValue(ShowCancelButtonProperty, value);
        }

        public ICurrentTextsViewModel CurrentTextsViewModel { get; }

        public ProgressDialog(Window? owner, string message, Action cancelCallback, bool showCancelButton,
            ICurrentTextsViewModel currentTextsViewModel)
        {
            CurrentTextsViewModel = currentTextsViewModel;
            ShowCancelButton = showCancelButton;
            InitializeComponent();

            Owner = owner;
            Message = message;

            // The callback runs on every close, so closing the dialog through
            // IProgressDialog.Close after the work has finished also invokes it, for example
            // cancelling the token source.
            Closed += (_, _) =>
            {
                cancelCallback();

                if (Owner is { IsVisible: true })
                {
                    // Gives focus back to the owner once this modeless dialog is gone.
                    Owner.Activate();
                }
            };
        }

        /// <summary>
        /// This explicit implementation forwards to Window.Close, so the same Closed handler runs.
        /// </summary>
        void IProgressDialog.Close()
        {
            Close();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
