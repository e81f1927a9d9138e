namespace DeepL.Utilities.DI
{
    /// <summary>
    /// Marks a class that the container creates once and shares.
    /// </summary>
    public interface IContainerInstance
    {
    }
}
