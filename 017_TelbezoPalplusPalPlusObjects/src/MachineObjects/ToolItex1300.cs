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
    // class ToolItex1300
    // </summary>
    [ModelObjectAttribute(ModelObjectType.MachineObject, ToolItex1300.TypeName)]
    public class ToolItex1300 : MachineObjectData , ICalibratable, IMachineObjectData, Telbezo.Palplus.Base.ParameterFramework.IParameterContainer, IXmlSerializable, IComposite, IHasToolTipType, IMountable, IPurgeable, ITool, IToolFluid, IToolItex, IToolWithSmartInterface
    {
        /// <summary>
        /// Registration key used by the class attribute; stored data depends on this exact string.
        /// </summary>
        public new const string TypeName = "ToolItex1300Description";
        /// <summary>
        /// Wraps an existing data object; all parameter values are read from it by name.
        /// </summary>
        internal ToolItex1300(MachineObjectData dataObject) :base(dataObject)
        {}

        /// <summary>
        /// Hides the base method so the update object comes back as this typed wrapper.
        /// </summary>
        public new  ToolItex1300 CreateUpdateObject() 
        { 
            return base.CreateUpdateObject().ToModelObject<ToolItex1300>(); 
        }

        /// <summary>
        /// Assumes exactly one ModelObjectAttribute on the class, which the declaration supplies.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ToolItex1300).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Calibration position offset at the left head
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead
        {
            get
            {
                // Accessors are built on each call and read the named parameter, so renaming a
                // string here breaks the lookup.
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
        /// Display form of the side, separate from the Location keyword.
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
        /// Syringe data block, from Volume through WearLevel, shared with the LC tool under the
        /// same parameter names.
        /// </summary>
        public ParameterAccessor<double> Volume
        {
            get
            {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }

        public ParameterAccessor<string> Gauge
        {
            get
            {
                return new ParameterAccessor<string>(this, "Gauge");
            }
        }

        public ParameterAccessor<double> NeedleLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "NeedleLength");
            }
        }

        /// <summary>
        /// The point style of the needle.
        /// 
        /// Defined values: StandardBevelled, Beveled, Flat, LongBevel, CutBevel, LuerLock, LuerSlip
        ///  
        /// </summary>
        public ParameterAccessor<string> PointStyle
        {
            get
            {
                return new ParameterAccessor<string>(this, "PointStyle");
            }
        }

        public ParameterAccessor<double> ScaleLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "ScaleLength");
            }
        }

        /// <summary>
        /// Stored as an int; this class gives no mapping of its values.
        /// </summary>
        public ParameterAccessor<int> NeedleGuideType
        {
            get
            {
                return new ParameterAccessor<int>(this, "NeedleGuideType");
            }
        }

        public ParameterAccessor<string> ProductNumber
        {
            get
            {
                return new ParameterAccessor<string>(this, "ProductNumber");
            }
        }

        /// <summary>
        /// The syringe status of the needle depending on the Manipulator.Motorstatus 
        /// of the machine.
        /// 
        /// If the manipulator is disconnected or not calibrated then the syringe status is Unknown. 
        /// If the device is connected to the machine then the syringe status is connected otherwise 
        /// the needle is disconnected. UI has to check whether the device 
        /// does have a main group or not.
        /// 
        /// Defined values:  Unknown, Connected, Disconnected, Partial, PartialBackward 
        /// 
        /// </summary>
        public ParameterAccessor<int> SyringeStatus
        {
            get
            {
                // Typed as int although the summary lists named states, so the number to name
                // mapping lives outside this class.
                return new ParameterAccessor<int>(this, "SyringeStatus");
            }
        }

        public ParameterAccessor<string> PlungerTip
        {
            get
            {
                return new ParameterAccessor<string>(this, "PlungerTip");
            }
        }

        /// <summary>
        /// Describes details about the geometry of the syringe body. Used to determine valid application secnearios of the device.
        /// </summary>
        public ParameterAccessor<int> BodyType
        {
            get
            {
                return new ParameterAccessor<int>(this, "BodyType");
            }
        }

        /// <summary>
        /// The stroke counters are separate parameters; this class derives none of them from the
        /// others, so each must be kept consistent where it is written.
        /// </summary>
        public ParameterAccessor<int> StrokesCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "StrokesCount");
            }
        }

        public ParameterAccessor<int> MaximumStrokesCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaximumStrokesCount");
            }
        }

        /// <summary>
        /// Stored value, not computed here from MaximumStrokesCount minus StrokesCount.
        /// </summary>
        public ParameterAccessor<int> RemainingStrokes
        {
            get
            {
                return new ParameterAccessor<int>(this, "RemainingStrokes");
            }
        }

        public ParameterAccessor<int> StrokesAboveMaximum
        {
            get
            {
                return new ParameterAccessor<int>(this, "StrokesAboveMaximum");
            }
        }

        /// <summary>
        /// Expiry values are plain ints; this class does not compute DaysTillExpiry or ExpiredDays
        /// from ExpiryDuration.
        /// </summary>
        public ParameterAccessor<int> ExpiryDuration
        {
            get
            {
                return new ParameterAccessor<int>(this, "ExpiryDuration");
            }
        }

        public ParameterAccessor<int> DaysTillExpiry
        {
            get
            {
                return new ParameterAccessor<int>(this, "DaysTillExpiry");
            }
        }

        public ParameterAccessor<int> ExpiredDays
        {
            get
            {
                return new ParameterAccessor<int>(this, "ExpiredDays");
            }
        }

        /// <summary>
        /// The date is kept as a string, so its format is up to whoever writes it.
        /// </summary>
        public ParameterAccessor<string> FirstUsageDate
        {
            get
            {
                return new ParameterAccessor<string>(this, "FirstUsageDate");
            }
        }

        public ParameterAccessor<string> UserDescription1
        {
            get
            {
                return new ParameterAccessor<string>(this, "UserDescription1");
            }
        }

        public ParameterAccessor<string> UserDescription2
        {
            get
            {
                return new ParameterAccessor<string>(this, "UserDescription2");
            }
        }

        public ParameterAccessor<bool> IsNeedleExchangeable
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsNeedleExchangeable");
            }
        }

        /// <summary>
        /// Stored as double with no range enforced by this class.
        /// </summary>
        public ParameterAccessor<double> WearLevel
        {
            get
            {
                return new ParameterAccessor<double>(this, "WearLevel");
            }
        }

        /// <summary>
        /// State of fan for heating/cooling the syringe
        /// </summary>
        public ParameterAccessor<int> FanState
        {
            get
            {
                // Fan state is an int whose value meaning is not defined in this class.
                return new ParameterAccessor<int>(this, "FanState");
            }
        }

        /// <summary>
        /// Defines if syringe should be emptied after homing at reset
        /// </summary>
        public ParameterAccessor<bool> EmptySyringeOnReset
        {
            get
            {
                return new ParameterAccessor<bool>(this, "EmptySyringeOnReset");
            }
        }

        /// <summary>
        /// Reference to another machine object naming the syringe type, not an embedded copy.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> SyringeType
        {
            get
            {
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "SyringeType");
            }
        }

        /// <summary>
        /// Same parameter name as on the grippers, so code using any tool can read it by one name.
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
