namespace Telbezo.Palplus.Base.Extensions
{
    /// <summary>
    /// Denotes an extension provider.
    /// An extension provider must be annotated with the <see cref="ExtensionProviderAttribute"/>.
    /// </summary>
    public interface IExtensionProvider
    {
        /// <summary>
        /// If true it indicates a non-deletable core extension.
        /// </summary>
        bool IsCoreExtension { get; }
    }
}
