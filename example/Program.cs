/*
 * Builds an Autofac container from the library that holds ProgressDialog, then runs a WPF
 * application whose one plain window, once it has first rendered, shows each dialog in turn and
 * writes each result to the console. Every library type is registered as itself and its
 * interfaces, and types marked IContainerInstance are registered again as shared single instances.
 * Closing the window afterwards ends Application.Run and so the program.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows;
using Autofac;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.Views.Dialogs;

namespace Example
{
    /// <summary>
    /// Composes the library as a host does and opens each dialog once over a plain main window,
    /// writing each result to the console.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WPF windows and dialogs must run on a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application application = new();
            Assembly library = typeof(ProgressDialog).Assembly;
            ContainerBuilder builder = new();
            builder.RegisterAssemblyTypes(library).AsSelf().AsImplementedInterfaces();
            // Autofac resolves the last registration by default, so for marked types this
            // single-instance registration takes precedence over the per-resolve one above.
            builder.RegisterAssemblyTypes(library).AssignableTo<IContainerInstance>().AsSelf().AsImplementedInterfaces().SingleInstance();
            using IContainer container = builder.Build();

            Window mainWindow = new() { Title = "Dialogs example", Width = 400, Height = 200 };
            // Waiting for ContentRendered means a visible main window exists before any dialog
            // opens over it.
            mainWindow.ContentRendered += (_, _) =>
            {
                ShowEachDialog(container);
                mainWindow.Close();
            };
            application.Run(mainWindow);
        }

        private static void ShowEachDialog(IContainer container)
        {
            MessageBoxAnswer answer = container.Resolve<IDisplayMessageBox>().ShowDialog("Example", "Go on?",
                [new MessageBoxButtonInfo("Yes", MessageBoxAnswer.Yes, MessageBoxButtonStyle.Primary), new MessageBoxButtonInfo("No", MessageBoxAnswer.No, MessageBoxButtonStyle.Cancel)]);
            Console.WriteLine($"Message box: {answer}");

            using CancellationTokenSource tokenSource = new();
            // The returned handle closes the dialog again, and the next line shows whether the
            // token source was cancelled by then.
            container.Resolve<IDisplayProgressDialog>().Show("Working...", tokenSource).Close();
            Console.WriteLine($"Progress dialog closed, token cancelled: {tokenSource.IsCancellationRequested}");

            IDisplayChooseFileDialog chooseFileDialog = container.Resolve<IDisplayChooseFileDialog>();
            string[] extensions = [".txt", ".md"];
            Console.WriteLine($"File: {chooseFileDialog.Show(extensions, "Choose a file")}");
            Console.WriteLine($"Files: {string.Join(", ", chooseFileDialog.ShowWithMultiSelection(extensions, "Choose files"))}");

            string? savePath = container.Resolve<IDisplaySaveFileDialog>().Show("Save as", [new Tuple<string, string>("Text", ".txt"), new Tuple<string, string>("Markdown", ".md")]);
            Console.WriteLine($"Save: {savePath}");

            Console.WriteLine($"Folder: {container.Resolve<IFolderDialogFactory>().Create().Show("Choose a folder")}");
        }
    }
}
