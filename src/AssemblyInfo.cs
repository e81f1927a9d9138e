namespace DeepL.Views.Dialogs
{
    internal class AssemblyInfo
    {
    }
}
