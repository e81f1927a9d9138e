namespace DeepL.ViewModels.Dialogs.Display
{
    /// <summary>
    /// None is the default, the answer of a box closed without a click.
    /// </summary>
    public enum MessageBoxAnswer
    {
        None,
        Ok,
        Cancel,
        Yes,
        No
    }
}
