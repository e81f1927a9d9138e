/*
 * Opens a progress dialog and returns a handle to close it, optionally taking a cancel callback or
 * a token source.
 */
using System;
using System.Threading;

namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IDisplayProgressDialog
    {
        IProgressDialog Show(string message);

        IProgressDialog Show(string message, Action cancelCallback);

        IProgressDialog Show(string message, CancellationTokenSource tokenSource);
    }
}
