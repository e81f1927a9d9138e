/*
 * Describes one button a caller asks for: its label, answer and style.
 */
namespace DeepL.ViewModels.Dialogs.Display
{
    public sealed record MessageBoxButtonInfo(string Text, MessageBoxAnswer Answer, MessageBoxButtonStyle Style);
}
