using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for Stack6DW
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "Stack6DWDescription")]
    public partial class Stack6DW : MachineObjectData, IComposite, IObstacle, IPalBusObject, IStack, ITeachable, ITeachTarget
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "Stack6DWDescription";

        /// <summary>
        /// Only code in this assembly can wrap a MachineObjectData as a Stack6DW. The data object
        /// is handed to the base unchanged, so this wrapper adds typed access and keeps no state of
        /// its own.
        /// </summary>
        internal Stack6DW(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public Stack6DW CreateUpdateObject()
        {
            // The base builds the lightweight update copy, and ToModelObject re-types it as a
            // Stack6DW. The caller then gets the same typed parameter accessors on the copy as on
            // this object.
            return base.CreateUpdateObject()
                   .ToModelObject<Stack6DW>();
        }

        /// <summary>
        /// Reads the ModelObject attribute placed on this class. That attribute holds the object
        /// type and the xml element name, which must stay identical to TypeName.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The attribute is looked up on this type only (inherit is false) and taken at
                // index 0. If the attribute is removed from the class, this throws instead of
                // returning null. The type filter ensures the "as" cast succeeds. The reflection
                // runs again on every read, because nothing is cached.
                return typeof(Stack6DW).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for Stack6DW
    /// </summary>
    public partial class Stack6DW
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
