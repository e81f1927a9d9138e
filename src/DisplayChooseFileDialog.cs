/*
 * Shows a WPF open-file dialog limited to a given list of extensions and returns the chosen path
 * or paths. Both public methods build the dialog through one shared helper, which turns the
 * extension list into a single filter entry. A dialog that is cancelled or closed becomes an empty
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Dialogs.Display;
using Microsoft.Win32;

namespace DeepL.Views.Dialogs
{
    internal sealed class DisplayChooseFileDialog : IDisplayChooseFileDialog, IContainerInstance
    {
        public string Show(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null)
        {
            OpenFileDialog fileDialog = CreateOpenFileDialog(allowedFileExtensions, title, initialDirectory);

            bool? result = fileDialog.ShowDialog();

            // ShowDialog returns a nullable bool, and only an explicit true counts as a selection,
            // so both null and false give an empty string.
            if (result != null && result.Value)
            {
                return fileDialog.FileName;
            }

            return string.Empty;
        }

        public string[] ShowWithMultiSelection(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null)
        {
            OpenFileDialog fileDialog = CreateOpenFileDialog(allowedFileExtensions, title, initialDirectory, true);
            bool? result = fileDialog.ShowDialog();

            return result != null && result.Value ? fileDialog.FileNames : [];
        }

        private static OpenFileDialog CreateOpenFileDialog(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null, bool allowMultiSelect = false)
        {
            return new OpenFileDialog()
            {
                Title = title ?? string.Empty,
                InitialDirectory = initialDirectory ?? string.Empty,
                ValidateNames = true,
                CheckFileExists = true,
                CheckPathExists = true,
                DereferenceLinks = true,
                Multiselect = allowMultiSelect,
                Filter = ConvertToFilter(allowedFileExtensions)
            };
        }

        private static string ConvertToFilter(IEnumerable<string> fileExtensions)
        {
            // Builds one unnamed filter entry whose pattern covers every extension: ".txt" and
            // ".md" give " |*.txt;*.md". Each extension is appended after "*" unchanged, so it
            // must already start with a dot.
            return " |" + string.Join(";", fileExtensions.Select(extension => "*" + extension));
        }
    }
}
