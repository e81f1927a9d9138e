// Stand-in for the ResXToViewModelGenerator source generator, which NuGet does not serve here.
// The real generator writes these types into the library from its resource files; this holds only
// the interface that ProgressDialog takes, with no members since nothing calls one, and a class
// the container can create for it.
namespace MrMeeseeks.ResXToViewModelGenerator
{
    public interface ICurrentTextsViewModel
    {
    }

    internal class CurrentTextsViewModel : ICurrentTextsViewModel
    {
    }
}
