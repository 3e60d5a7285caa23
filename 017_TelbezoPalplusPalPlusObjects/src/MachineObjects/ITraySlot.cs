using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Mathematics;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Represents a trayslot
    /// </summary>
    /// <seealso cref="IMachineObjectData"/>
    /// <seealso cref="IParameterContainer"/>
    /// <seealso cref="IXmlSerializable"/>
    public interface ITraySlot : IMachineObjectData, IParameterContainer
    {
        /// <summary>
        /// Describes the traryslots position relative to its parent
        /// </summary>
        ParameterAccessor<Vector> OffsetFromParent { get; }

        /// <summary>
        /// Describes the additional space the tool might have to get to this slots position in X directionto its parent
        /// </summary>
        ParameterAccessor<double> ExtensionX { get; }

        /// <summary>
        /// Describes the additional space the tool might have to get to this slots position in Y directionto its parent
        /// </summary>
        ParameterAccessor<double> ExtensionY { get; }
    }
}
