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
    // class ToolGenericGripper
    // </summary>
    [ModelObjectAttribute(ModelObjectType.MachineObject, ToolGenericGripper.TypeName)]
    public class ToolGenericGripper : MachineObjectData , ICalibratable, IMachineObjectData, Telbezo.Palplus.Base.ParameterFramework.IParameterContainer, IXmlSerializable, IComposite, IHasToolTipType, IMountable, ITool, IToolGenericGripper, IToolGripper, IToolPlungerStrategy, IToolTeachingStrategy, IToolWithoutNeedleGuide
    {
        /// <summary>
        /// Registered through the class attribute as this model type's key, so changing the string
        /// breaks the link to data stored under the old name.
        /// </summary>
        public new const string TypeName = "ToolGenericGripperDescription";
        /// <summary>
        /// Wraps an existing data object rather than creating one, so all parameter values live in
        /// that data object.
        /// </summary>
        internal ToolGenericGripper(MachineObjectData dataObject) :base(dataObject)
        {}

        /// <summary>
        /// Hides the base method so callers get this typed wrapper instead of the untyped data
        /// object; the conversion goes through ToModelObject.
        /// </summary>
        public new  ToolGenericGripper CreateUpdateObject() 
        { 
            return base.CreateUpdateObject().ToModelObject<ToolGenericGripper>(); 
        }

        /// <summary>
        /// Reads the class attribute by reflection on every access; index zero assumes exactly one
        /// ModelObjectAttribute, which the attribute on this class provides.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ToolGenericGripper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Calibration position offset at the left head
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead
        {
            get
            {
                // Each accessor is created fresh per call and only holds this object and the
                // parameter name, so the name string must match the stored parameter exactly.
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
        /// Right head counterpart of ReferencePointIdLeftHead, paired with CalibrationRightHead.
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
        /// Kept separate from Location, which holds the fixed side keywords, so the shown text can
        /// differ from the stored keyword.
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

        /// <summary>
        /// Integer id stored as a parameter; this class gives it no range or meaning.
        /// </summary>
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
        /// Tuning value for the gripper drive, read by name like every other setting here.
        /// </summary>
        public ParameterAccessor<double> ActuationSpeed
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActuationSpeed");
            }
        }

        /// <summary>
        /// Inward and outward grips keep separate minimum currents, so each direction can be tuned
        /// alone.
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
        /// One shared upper limit for both grip directions, unlike the two separate minimums.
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
        /// Separate from SupportsPlungerCalibration: one flags the plunger itself, the other
        /// calibration via an external plunger.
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
    }
} // Telbezo.Palplus.PalPlusObjects.MachineObjects
