/*
 * Shows a save-file dialog, returns the chosen path and remembers its folder for later calls on
 * the same instance. The start folder is the requested one, else the last used folder, else
 * Documents. It is replaced by an empty string when it is not an existing, fully qualified path.
 * The dialog is opened through a retry helper: if the shell throws one of a set of exception
 * types, it tries once more with an empty initial directory so the shell picks the location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using Microsoft.Win32;

namespace DeepL.Views.Dialogs
{
    internal class DisplaySaveFileDialog : IDisplaySaveFileDialog, IContainerInstance
    {
        public DisplaySaveFileDialog(ILogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Wraps the single text and extension pair in a one-element list.
        /// </summary>
        public string? Show(string title, string filterText, string filterExtension, string? initialDirectory = null, string? initialFilename = null)
        {
            return Show(title, [new Tuple<string, string>(filterText, filterExtension)], initialDirectory, initialFilename);
        }

        public string? Show(string title, IEnumerable<Tuple<string, string>> filterExtensions, string? initialDirectory = null, string? initialFilename = null)
        {
            List<Tuple<string, string>> filters = filterExtensions.ToList();
            SaveFileDialog fileDialog = new()
            {
                FileName = initialFilename ?? string.Empty,
                DefaultExt = filters.First().Item2,
                Filter = string.Join("|", filters.Select(filter => $"{filter.Item1} (*{filter.Item2})|*{filter.Item2}")),
                Title = title
            };

            bool? result = ShowWithSingleRetry(directory =>
            {
                // The same dialog object is used for the retry, so only the initial directory
                // changes between attempts.
                fileDialog.InitialDirectory = directory;

                return fileDialog.ShowDialog();
            }, DetermineInitialDirectory(initialDirectory));

            if (result != true)
            {
                return null;
            }

            string? selectedDirectory = Path.GetDirectoryName(fileDialog.FileName);

            if (!string.IsNullOrEmpty(selectedDirectory))
            {
                // Only a confirmed save updates lastDirectory, and a file name with no directory
                // part leaves it as it was.
                lastDirectory = selectedDirectory;
            }

            return fileDialog.FileName;
        }

        /// <summary>
        /// Returns the first attempt's result unless it threw a listed exception. It then retries
        /// once with an empty directory, unless that directory was already empty, and gives null if
        /// the retry fails too. Exceptions that are not in the list propagate from either attempt.
        /// </summary>
        internal bool? ShowWithSingleRetry(Func<string, bool?> showDialog, string? initialDirectory)
        {
            if (TryShowDialog(showDialog, initialDirectory, out bool? result))
            {
                return result;
            }

            if (string.IsNullOrEmpty(initialDirectory))
            {
                return null;
            }

            return TryShowDialog(showDialog, string.Empty, out bool? retryResult) ? retryResult : null;
        }

        internal static bool IsUsableDirectory(string? directory)
        {
            // A relative path such as "docs" fails the fully qualified check even if it exists.
            return !string.IsNullOrEmpty(directory) && Path.IsPathFullyQualified(directory) && Directory.Exists(directory);
        }

        internal static bool IsShellDialogFailure(Exception exception)
        {
            // ArgumentException counts, but its null and out-of-range subtypes do not and
            // propagate to the caller.
            return exception is COMException
                or Win32Exception
                or IOException
                or ArgumentException and not ArgumentNullException and not ArgumentOutOfRangeException;
        }

        private string DetermineInitialDirectory(string? initialDirectory)
        {
            // The ?? operator skips only null, so an empty initialDirectory is chosen here and
            // then rejected below; it never falls through to lastDirectory.
            string? fallbackDirectory = initialDirectory ?? lastDirectory ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            if (IsUsableDirectory(fallbackDirectory))
            {
                return fallbackDirectory;
            }

            logger.Info("Letting the shell choose the save location, {RequestedDirectory} is not usable", fallbackDirectory);

            return string.Empty;
        }

        private bool TryShowDialog(Func<string, bool?> showDialog, string initialDirectory, out bool? result)
        {
            try
            {
                result = showDialog(initialDirectory);
                return true;
            }
            catch (Exception exception) when (IsShellDialogFailure(exception))
            {
                // Logs the failure and reports false so the caller can decide whether to retry.
                logger.Warning(exception, "Save file dialog was rejected by the shell for initial directory {InitialDirectory}", initialDirectory);
                result = null;
                return false;
            }
        }

        private readonly ILogger logger;
        private string? lastDirectory;
    }
}
