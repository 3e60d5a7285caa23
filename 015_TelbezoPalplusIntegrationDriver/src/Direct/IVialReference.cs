using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Interface to a magic vial within a session. Each time a module reference indexed at position "tray/indexed-Position" will be indexed with index and referenced by "tray/indexed-Position" plus allocated session context.
    /// </summary>
    public interface IVialReference : IModuleReference
    {
        /// <summary>
        /// Position in tray
        /// </summary>
        int Index { get; }

        /// <summary>
        /// module reference of wellplate or rack under consideration of the index. This is not the vial but the tray.
        /// </summary>
        IModuleReference Tray { get; }

        /// <summary>
        /// Source reference. Only allowed to contains none syncrhon referenceable parameters. See documentation.
        /// </summary>
        IModuleReference Source { get; }
        
        /// <summary>
        /// true if Source reference was declared in parent driver.
        /// </summary>
        bool CanActVolatile { get; }

        /// <summary>
        /// true if activity or task owner is (or part of) a batch
        /// </summary>
        bool IsVolatile { get;}

        /// <summary>
        /// true if anchor of Source changes at runtime.
        /// </summary>
        bool IsLateResolvingSource { get; }
    }
}
