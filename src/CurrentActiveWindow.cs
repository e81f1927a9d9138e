using System.Linq;
using System.Windows;

namespace DeepL.Views.Helper
{
    internal class CurrentActiveWindow : ICurrentActiveWindow
    {
        /// <summary>
        /// Returns the application's active window, else its main window while that is visible,
        /// else null.
        /// </summary>
        public Window? GetCurrentActiveWindow()
        {
            Application? application = Application.Current;

            if (application == null)
            {
                return null;
            }

            return application.Windows.OfType<Window>().FirstOrDefault(window => window.IsActive)
                ?? (application.MainWindow is { IsVisible: true } mainWindow ? mainWindow : null);
        }
    }
}
