/*
 * Base contract for extension providers, flagging whether one is a core extension.
 */
namespace Telbezo.Palplus.Base.Extensions
{
    public interface IExtensionProvider
    {
        bool IsCoreExtension { get; }
    }
}
