/*
 * Creates progress dialogs attached to the active window through three entry points that differ
 * only in how cancelling works. A call with only a message hides the cancel button and passes a
 * do-nothing callback. The other two show the button and either run the given action or cancel the
 * token source. The dialog is always created and returned, but it is displayed only when an owner
 * window exists.
 */
using System;
using System.Threading;
using System.Windows;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Dialogs
{
    internal class DisplayProgressDialog : IDisplayProgressDialog, IContainerInstance
    {
        public DisplayProgressDialog(Func<Window, string, Action, bool, ProgressDialog> progressViewFactory, ICurrentActiveWindow currentActiveWindow)
        {
            this.progressViewFactory = progressViewFactory;
            this.currentActiveWindow = currentActiveWindow;
        }

        public IProgressDialog Show(string message)
        {
            // A callback is still needed here because the dialog runs it whenever it closes.
            return ShowImpl(message, false, () => { });
        }

        public IProgressDialog Show(string message, Action cancelCallback)
        {
            return ShowImpl(message, true, cancelCallback);
        }

        public IProgressDialog Show(string message, CancellationTokenSource tokenSource)
        {
            return ShowImpl(message, true, tokenSource.Cancel);
        }

        private IProgressDialog ShowImpl(string message, bool showCancelButton, Action cancelCallback)
        {
            // Try to retrieve current active or topmost shown main window for use as parent window
            Window? currentActiveWindow = this.currentActiveWindow.GetCurrentActiveWindow();

            ProgressDialog progressDialog = progressViewFactory(currentActiveWindow, message, cancelCallback, showCancelButton);

            // Only show the progress dialog if there is an open window to attach it to
            if (currentActiveWindow != null)
            {
                // With no owner, the returned dialog stays hidden, but callers can still close it
                // through the interface.
                progressDialog.Show();
            }

            return progressDialog;
        }

        private readonly Func<Window, string, Action, bool, ProgressDialog> progressViewFactory;
        private readonly ICurrentActiveWindow currentActiveWindow;
    }
}
