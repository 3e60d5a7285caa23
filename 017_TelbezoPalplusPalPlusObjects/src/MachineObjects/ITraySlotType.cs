using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents a traytype
    /// </summary>
    /// <seealso cref="IMachineObjectData"/>
    /// <seealso cref="IParameterContainer"/>
    /// <seealso cref="IXmlSerializable"/>
    public interface ITraySlotType : IMachineObjectData, IParameterContainer
    {
        /// <summary>
        /// Gets or sets the X extension.
        /// The tcp must reach a distance of at least the value of the extension
        /// in x direction to access the slot.
        /// </summary>
        ParameterAccessor<double> ExtensionX { get; }

        /// <summary>
        /// Gets or sets the Y extension.
        /// The tcp must reach a distance of at least the value of the extension
        /// in y direction to access the slot.
        /// </summary>
        ParameterAccessor<double> ExtensionY { get; }
    }
}
