using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Not derived from IDevice, so any plugin object can opt in; take the culture from the
    /// argument, not from CurrentUICulture.
    /// </summary>
    [Guid("1FDD6279-95C7-4AD2-8B9C-B5C3998C3B40")]
    public interface IReactOnCultureChanges
    {
        /// <summary>
        /// Summons the recipient for changing the resource content to the new culture.
        /// May result in the need to retranslate.
        /// </summary>
        /// <param name="newCulture">The newly aquired culture CHRONOS is currently running with. Use this argument, not the system's current one.</param>
        /// <remarks>Due to the way.Net treats cultures (and languages), CHRONOS may be started several time with the same culture but different languages.</remarks>
        void UICultureChanged( CultureInfo newCulture );
    }
}
