using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    ///     Represents a wellplate.
    /// </summary>
    /// <seealso cref="ITeachTarget" />
    /// <seealso cref="ITeachable" />
    /// <seealso cref="IObstacle" />
    /// <seealso cref="IMoveTarget" />
    /// <seealso cref="IPenetratable" />
    public interface IWellPlate : ITray, IPenetratable
    {
        #region Parameters

        /// <summary>
        ///     Gets or sets the wells maximum volume value.
        /// </summary>
        ParameterAccessor<double> MaxVolume { get; }

        /// <summary>
        ///     Gets or sets the wipe off offset.
        /// </summary>
        ParameterAccessor<Vector> WipeOffOffset { get; }

        /// <summary>
        /// This is to specify whether the wellplate can be wiped off.
        /// </summary>
        ParameterAccessor<bool> CanWipeOff { get; }
        #endregion
    }
}
