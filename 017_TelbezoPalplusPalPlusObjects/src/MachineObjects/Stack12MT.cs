using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for Stack12MT
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "Stack12MTDescription")]
    public partial class Stack12MT : MachineObjectData, IComposite, IObstacle, IPalBusObject, IStack, ITeachable, ITeachTarget
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "Stack12MTDescription";

        /// <summary>
        /// Only code in this assembly can wrap a MachineObjectData as a Stack12MT. It exposes the
        /// same drawer and magnet parameter names as Stack6DW, so both stacks can be read through
        /// the same names.
        /// </summary>
        internal Stack12MT(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public Stack12MT CreateUpdateObject()
        {
            // The base creates the lightweight copy used for remote updates, and ToModelObject
            // gives it back as a Stack12MT. The copy can then be filled through the typed
            // accessors before it is sent.
            return base.CreateUpdateObject()
                   .ToModelObject<Stack12MT>();
        }

        /// <summary>
        /// Gives this type's ModelObject attribute. Its element name "Stack12MTDescription" and
        /// TypeName are two separate literals, so both must be changed together.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 assumes the attribute is declared directly on Stack12MT, because
                // inherited attributes are not searched. Without the attribute, this throws an
                // index exception.
                return typeof(Stack12MT).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for Stack12MT
    /// </summary>
    public partial class Stack12MT
    {

        /// <summary>
        /// parameter accessor for DeviceError
        /// </summary>
        public ParameterAccessor<int> DeviceError { get { return new ParameterAccessor<int>(this, "DeviceError"); } }

        /// <summary>
        /// parameter accessor for DeviceErrorName
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName { get { return new ParameterAccessor<string>(this, "DeviceErrorName"); } }

        /// <summary>
        /// parameter accessor for DeviceState
        /// </summary>
        public ParameterAccessor<int> DeviceState { get { return new ParameterAccessor<int>(this, "DeviceState"); } }

        /// <summary>
        /// parameter accessor for DeviceWriteMapId
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId { get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); } }

        /// <summary>
        /// parameter accessor for DrawerOpenSpeed
        /// </summary>
        public ParameterAccessor<double> DrawerOpenSpeed { get { return new ParameterAccessor<double>(this, "DrawerOpenSpeed"); } }

        /// <summary>
        /// parameter accessor for DrawerOpenCurrent
        /// </summary>
        public ParameterAccessor<double> DrawerOpenCurrent { get { return new ParameterAccessor<double>(this, "DrawerOpenCurrent"); } }

        /// <summary>
        /// parameter accessor for DrawerCloseSpeed
        /// </summary>
        public ParameterAccessor<double> DrawerCloseSpeed { get { return new ParameterAccessor<double>(this, "DrawerCloseSpeed"); } }

        /// <summary>
        /// parameter accessor for DrawerCloseCurrent
        /// </summary>
        public ParameterAccessor<double> DrawerCloseCurrent { get { return new ParameterAccessor<double>(this, "DrawerCloseCurrent"); } }

        /// <summary>
        /// parameter accessor for DrawerSensors
        /// </summary>
        public ParameterAccessor<bool> DrawerSensors { get { return new ParameterAccessor<bool>(this, "DrawerSensors"); } }

        /// <summary>
        /// parameter accessor for StripDistanceX
        /// </summary>
        public ParameterAccessor<double> StripDistanceX { get { return new ParameterAccessor<double>(this, "StripDistanceX"); } }

        /// <summary>
        /// parameter accessor for HasTwoMagnets
        /// </summary>
        public ParameterAccessor<bool> HasTwoMagnets { get { return new ParameterAccessor<bool>(this, "HasTwoMagnets"); } }

        /// <summary>
        /// parameter accessor for MagnetApproachOffsetForOpening
        /// </summary>
        public ParameterAccessor<Vector> MagnetApproachOffsetForOpening { get { return new ParameterAccessor<Vector>(this, "MagnetApproachOffsetForOpening"); } }

        /// <summary>
        /// parameter accessor for MagnetApproachOffsetForClosing
        /// </summary>
        public ParameterAccessor<Vector> MagnetApproachOffsetForClosing { get { return new ParameterAccessor<Vector>(this, "MagnetApproachOffsetForClosing"); } }
    }
    #endregion
}
