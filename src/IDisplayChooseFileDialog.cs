/*
 * Opens a file picker limited to the given extensions and returns one path, or an array of paths
 * for the multi-selection form.
 */
using System.Collections.Generic;

namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IDisplayChooseFileDialog
    {
        string Show(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null);

        string[] ShowWithMultiSelection(IEnumerable<string> allowedFileExtensions, string? title = null, string? initialDirectory = null);
    }
}
