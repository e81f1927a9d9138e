/*
 * Checks the save dialog's single-retry rule and its two helper checks without opening any dialog.
 * Record wraps each test's lambda so that every call first appends the folder it receives to
 * directories, letting assertions compare both the result and the exact folders tried. xUnit makes
 * a new instance per test, so both fields start fresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using DeepL.Utilities.Logging;
using DeepL.Views.Dialogs;
using Xunit;

namespace Dialogs.Tests
{
    public class DisplaySaveFileDialogTests
    {
        [Fact]
        public void ShowWithSingleRetry_ReturnsTheAnswerOfTheFirstTry()
        {
            // False is no failure, so it is returned after one try with the given folder.
            bool? result = dialog.ShowWithSingleRetry(Record(_ => false), "/start");

            Assert.False(result);
            Assert.Equal(["/start"], directories);
        }

        [Fact]
        public void ShowWithSingleRetry_RetriesOnceWithAnEmptyFolderAfterAShellFailure()
        {
            // Only a non-empty folder throws, so the COMException on /start leads to one retry
            // with an empty folder, which answers true.
            bool? result = dialog.ShowWithSingleRetry(Record(directory => directory.Length > 0 ? throw new COMException() : true), "/start");

            Assert.True(result);
            Assert.Equal(["/start", ""], directories);
        }

        [Theory]
        [InlineData("", new[] { "" })]
        [InlineData("/start", new[] { "/start", "" })]
        public void ShowWithSingleRetry_GivesNullWhenTheLastTryFails(string initialDirectory, string[] expectedDirectories)
        {
            // With an empty start folder, one failed try already gives null; from /start, the
            // empty-folder retry fails too.
            bool? result = dialog.ShowWithSingleRetry(Record(_ => throw new IOException()), initialDirectory);

            Assert.Null(result);
            Assert.Equal(expectedDirectories, directories);
        }

        [Fact]
        public void ShowWithSingleRetry_PassesOnAnExceptionThatIsNoShellFailure()
        {
            // ArgumentNullException is no shell failure, so it escapes after one try without a
            // retry.
            Assert.Throws<ArgumentNullException>(() => dialog.ShowWithSingleRetry(Record(_ => throw new ArgumentNullException()), "/start"));
            Assert.Equal(["/start"], directories);
        }

        /// <summary>
        /// Both ArgumentException subclasses must be rejected even though ArgumentException itself
        /// is accepted.
        /// </summary>
        [Theory]
        [InlineData(typeof(COMException), true)]
        [InlineData(typeof(Win32Exception), true)]
        [InlineData(typeof(IOException), true)]
        [InlineData(typeof(ArgumentException), true)]
        [InlineData(typeof(ArgumentNullException), false)]
        [InlineData(typeof(ArgumentOutOfRangeException), false)]
        [InlineData(typeof(InvalidOperationException), false)]
        public void IsShellDialogFailure_AcceptsOnlyTheShellsExceptionTypes(Type exceptionType, bool expected)
        {
            Assert.Equal(expected, DisplaySaveFileDialog.IsShellDialogFailure((Exception)Activator.CreateInstance(exceptionType)!));
        }

        [Fact]
        public void IsUsableDirectory_AcceptsOnlyAnExistingAbsoluteFolder()
        {
            string existing = Path.GetTempPath();

            Assert.True(DisplaySaveFileDialog.IsUsableDirectory(existing));
            Assert.False(DisplaySaveFileDialog.IsUsableDirectory(Path.GetRelativePath(Environment.CurrentDirectory, existing)));
            // A fresh Guid names a subfolder that does not exist.
            Assert.False(DisplaySaveFileDialog.IsUsableDirectory(Path.Combine(existing, Guid.NewGuid().ToString())));
            Assert.False(DisplaySaveFileDialog.IsUsableDirectory(string.Empty));
        }

        private Func<string, bool?> Record(Func<string, bool?> answer)
        {
            return directory =>
            {
                directories.Add(directory);
                return answer(directory);
            };
        }

        private readonly DisplaySaveFileDialog dialog = new(new Logger());
        private readonly List<string> directories = [];
    }
}
