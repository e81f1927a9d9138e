/*
 * Sets how a message box button is styled: as the primary action or as cancel.
 */
namespace DeepL.ViewModels.Dialogs.Display
{
    public enum MessageBoxButtonStyle
    {
        Primary,
        Cancel
    }
}
