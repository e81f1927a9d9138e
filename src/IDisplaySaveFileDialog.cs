/*
 * Asks where to save, using either one filter as text and extension or several text and extension
 * pairs, and returns the path or null.
 */
using System;
using System.Collections.Generic;

namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IDisplaySaveFileDialog
    {
        string? Show(string title, string filterText, string filterExtension, string? initialDirectory = null, string? initialFilename = null);

        string? Show(string title, IEnumerable<Tuple<string, string>> filterExtensions, string? initialDirectory = null, string? initialFilename = null);
    }
}
