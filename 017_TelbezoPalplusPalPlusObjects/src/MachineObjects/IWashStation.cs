using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    ///     Represents a washstation.
    /// </summary>
    /// <seealso cref="IIndexableComposite" />
    /// <seealso cref="IMoveTarget" />
    public interface IWashStation : IIndexableComposite, IMoveTarget, IWashSource, IWasteTarget
    {
        /// <summary>
        ///     Indicates how many vials are used for the wash procedure.
        /// </summary>
        ParameterAccessor<int> WashVialCount { get; }
    }
}
