/*
 * Contract for an extension provider that supplies an alias dictionary.
 */
using Telbezo.Palplus.Base.Extensions;

namespace Telbezo.Palplus.Base.Extensions
{
    public interface IAliasesProvider : IExtensionProvider
    {
        AliasDictionary GetAliases();
    }
}
