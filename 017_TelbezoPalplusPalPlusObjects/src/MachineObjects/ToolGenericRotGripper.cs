using System.CodeDom.Compiler;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    // <summary>
    // class ToolGenericRotGripper
    // </summary>
    [ModelObjectAttribute(ModelObjectType.MachineObject, ToolGenericRotGripper.TypeName)]
    public class ToolGenericRotGripper : MachineObjectData, ICalibratable, IMachineObjectData, Telbezo.Palplus.Base.ParameterFramework.IParameterContainer, IXmlSerializable, IComposite, IHasToolTipType, IMountable, ITool, IToolGenericGripper, IToolGripper, IToolPlungerStrategy, IToolTeachingStrategy
    {
        /// <summary>
        /// Distinct registration key from the plain generic gripper, so the two types are never
        /// mixed up on load even though most of their settings match.
        /// </summary>
        public new const string TypeName = "ToolGenericRotGripperDescription";
        /// <summary>
        /// Wraps an existing data object; parameter values live there, not in this wrapper.
        /// </summary>
        internal ToolGenericRotGripper(MachineObjectData dataObject) :base(dataObject)
        {}

        /// <summary>
        /// Hides the base method to return the typed rotating gripper wrapper.
        /// </summary>
        public new  ToolGenericRotGripper CreateUpdateObject() 
        { 
            return base.CreateUpdateObject().ToModelObject<ToolGenericRotGripper>(); 
        }

        /// <summary>
        /// Reflection lookup that assumes exactly one ModelObjectAttribute on the class, as
        /// declared above.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ToolGenericRotGripper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Calibration position offset at the left head
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead
        {
            get
            {
                // Same parameter set as the plain generic gripper up to InstrumentLength; the
                // names must match the stored parameters exactly.
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationLeftHead");
            }
        }

        /// <summary>
        /// Calibration position offset at the right head
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationRightHead
        {
            get
            {
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationRightHead");
            }
        }

        /// <summary>
        /// Reference point id for left head calibration
        /// </summary>
        public ParameterAccessor<int> ReferencePointIdLeftHead
        {
            get
            {
                return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead");
            }
        }

        /// <summary>
        /// Right head counterpart of ReferencePointIdLeftHead.
        /// </summary>
        public ParameterAccessor<int> ReferencePointIdRightHead
        {
            get
            {
                return new ParameterAccessor<int>(this, "ReferencePointIdRightHead");
            }
        }

        /// <summary>
        /// Specifies from which side the tool is inserted. Following values are possible 'left', 'right', 'front' ,'back'
        /// </summary>
        public ParameterAccessor<string> Location
        {
            get
            {
                return new ParameterAccessor<string>(this, "Location");
            }
        }

        /// <summary>
        /// Display text kept apart from the Location keyword.
        /// </summary>
        public ParameterAccessor<string> DisplayLocation
        {
            get
            {
                return new ParameterAccessor<string>(this, "DisplayLocation");
            }
        }

        /// <summary>
        /// Length of the tool
        /// </summary>
        public ParameterAccessor<double> Length
        {
            get
            {
                return new ParameterAccessor<double>(this, "Length");
            }
        }

        /// <summary>
        /// Thickness of tool mounting plate
        /// </summary>
        public ParameterAccessor<double> MountingPlateThickness
        {
            get
            {
                return new ParameterAccessor<double>(this, "MountingPlateThickness");
            }
        }

        public ParameterAccessor<int> ToolMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "ToolMapId");
            }
        }

        /// <summary>
        /// Counter how often device has been coupled
        /// </summary>
        public ParameterAccessor<int> CouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "CouplingCount");
            }
        }

        /// <summary>
        /// Reserved park slot. If set, only this parkslot will be available for the tool
        /// </summary>
        public ParameterAccessor<string> ReservedParkSlot
        {
            get
            {
                return new ParameterAccessor<string>(this, "ReservedParkSlot");
            }
        }

        /// <summary>
        /// Adapter which will be mounted when using the generic gripper with a certain manipulator/device
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> AdapterType
        {
            get
            {
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "AdapterType");
            }
        }

        /// <summary>
        /// Specifies wether the gripper uses a teaching adapter
        /// </summary>
        public ParameterAccessor<bool> UseTeachingAdapter
        {
            get
            {
                return new ParameterAccessor<bool>(this, "UseTeachingAdapter");
            }
        }

        /// <summary>
        /// Specifies wether the teaching adapter has been mounted or not
        /// </summary>
        public ParameterAccessor<bool> TeachingAdapterMounted
        {
            get
            {
                return new ParameterAccessor<bool>(this, "TeachingAdapterMounted");
            }
        }

        /// <summary>
        /// Length of teaching adapter
        /// </summary>
        public ParameterAccessor<double> TeachingAdapterLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "TeachingAdapterLength");
            }
        }

        /// <summary>
        /// Drive speed setting; like the grip currents, it has no limits in this class.
        /// </summary>
        public ParameterAccessor<double> ActuationSpeed
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActuationSpeed");
            }
        }

        /// <summary>
        /// Separate minimum currents for the inward and outward grip directions.
        /// </summary>
        public ParameterAccessor<double> MinGripCurrentInward
        {
            get
            {
                return new ParameterAccessor<double>(this, "MinGripCurrentInward");
            }
        }

        public ParameterAccessor<double> MinGripCurrentOutward
        {
            get
            {
                return new ParameterAccessor<double>(this, "MinGripCurrentOutward");
            }
        }

        /// <summary>
        /// Single upper current limit shared by both directions.
        /// </summary>
        public ParameterAccessor<double> MaxGripCurrent
        {
            get
            {
                return new ParameterAccessor<double>(this, "MaxGripCurrent");
            }
        }

        /// <summary>
        /// Shows wether the generic gripper has magnet support
        /// </summary>
        public ParameterAccessor<bool> HasMagnet
        {
            get
            {
                return new ParameterAccessor<bool>(this, "HasMagnet");
            }
        }

        /// <summary>
        /// Specifies wether the generic gripper supports plunger calibration via an external plunger
        /// </summary>
        public ParameterAccessor<bool> SupportsPlungerCalibration
        {
            get
            {
                return new ParameterAccessor<bool>(this, "SupportsPlungerCalibration");
            }
        }

        /// <summary>
        /// Independent of SupportsPlungerCalibration, which concerns an external plunger.
        /// </summary>
        public ParameterAccessor<bool> HasPlunger
        {
            get
            {
                return new ParameterAccessor<bool>(this, "HasPlunger");
            }
        }

        /// <summary>
        /// Generic gripper instrument  length. It derives form the used custom grip or device grip
        /// </summary>
        public ParameterAccessor<double> InstrumentLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "InstrumentLength");
            }
        }

        /// <summary>
        /// Used to set the gripper to a defined 180° or 0° orientation for
        /// calibrating the rotation axis. (mathematically positive or negative
        /// direction). If set to 0 the gripper has to be manipulated by hand the rotate
        /// the head to the final position.
        /// </summary>
        public ParameterAccessor<double> RotationResetPosition
        {
            get
            {
                // Only this gripper class has this parameter; the value 0 carries the manual
                // rotation meaning in the summary above.
                return new ParameterAccessor<double>(this, "RotationResetPosition");
            }
        }
    }
} // Telbezo.Palplus.PalPlusObjects.MachineObjects
