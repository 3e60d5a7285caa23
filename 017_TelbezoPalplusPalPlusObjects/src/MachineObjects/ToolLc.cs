/*
 * Gives a typed view of an LC tool's machine object data, registered with the model object
 * framework under the type name ToolLcDescription. An instance wraps an existing MachineObjectData
 * passed to the internal constructor and declares no fields of its own. Each public property
 * returns a fresh ParameterAccessor that pairs this object with a fixed parameter name, so values
 * are read and written through the parameter framework by that string key rather than stored in
 * this class. CreateUpdateObject returns the base class's update object converted back into a
 * ToolLc, so callers keep the typed accessors.
 */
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
    // class ToolLc
    // </summary>
    [ModelObjectAttribute(ModelObjectType.MachineObject, ToolLc.TypeName)]
    public class ToolLc : MachineObjectData , ICalibratable, IMachineObjectData, Telbezo.Palplus.Base.ParameterFramework.IParameterContainer, IXmlSerializable, IClipHolder, IComposite, IHasToolTipType, IMountable, ITool, IToolFluid, IToolLc, IToolLiquid, IWashSource, IToolWithSmartInterface
    {
        /// <summary>
        /// Hides the base TypeName with new; the class attribute reads this constant, so changing
        /// the string changes the name this type is registered under.
        /// </summary>
        public new const string TypeName = "ToolLcDescription";
        /// <summary>
        /// Being internal, instances can only be built from inside this assembly; the given data
        /// object goes straight to the base constructor and nothing is added on top.
        /// </summary>
        internal ToolLc(MachineObjectData dataObject) :base(dataObject)
        {}

        /// <summary>
        /// Declared with new rather than override, so a call through a MachineObjectData-typed
        /// reference runs the base method and gets the untyped result; only a call through a ToolLc
        /// reference reaches this typed version.
        /// </summary>
        public new  ToolLc CreateUpdateObject() 
        { 
            // The base result is converted with ToModelObject<ToolLc>() so the update object again
            // exposes the parameter accessors below.
            return base.CreateUpdateObject().ToModelObject<ToolLc>(); 
        }

        static ModelObjectAttribute Metadata
        {
            get
            {
                // Passing false reads only attributes declared on ToolLc itself, not inherited
                // ones; indexing [0] depends on the ModelObjectAttribute on this class, and
                // removing that attribute would make this getter throw IndexOutOfRangeException.
                return typeof(ToolLc).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Calibration position offset at the left head
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead
        {
            get
            {
                // Each get builds a new accessor; the string literal is the parameter key and must
                // match the stored name exactly, because renaming the property does not rename the
                // key.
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

        public ParameterAccessor<int> ReferencePointIdRightHead
        {
            get
            {
                // Pairs with ReferencePointIdLeftHead, one id per head, matching the per-head
                // calibration vectors above.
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

        public ParameterAccessor<string> DisplayLocation
        {
            get
            {
                // Kept under its own key, separate from Location; this class does not derive one
                // string from the other.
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
                // Held as a plain string; this class does not check the value against the park
                // slots that exist.
                return new ParameterAccessor<string>(this, "ReservedParkSlot");
            }
        }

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

        public ParameterAccessor<int> NeedleGuideType
        {
            get
            {
                // Held as an int rather than an enum, so callers must know the valid codes; this
                // class imposes no range on it.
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
                // The states listed in the summary are exposed here only as ints; the mapping from
                // number to state is not defined in this class.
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

        public ParameterAccessor<int> StrokesCount
        {
            get
            {
                // StrokesCount, MaximumStrokesCount, RemainingStrokes and StrokesAboveMaximum are
                // four separate keys; none is computed from the others here, so any relation
                // between them is kept by whatever writes them.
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

        public ParameterAccessor<int> ExpiryDuration
        {
            get
            {
                // ExpiryDuration, DaysTillExpiry and ExpiredDays are likewise independent int keys
                // with no arithmetic between them in this class.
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

        public ParameterAccessor<string> FirstUsageDate
        {
            get
            {
                // Stored as a string; this class does not parse it into a date.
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

        public ParameterAccessor<double> WearLevel
        {
            get
            {
                return new ParameterAccessor<double>(this, "WearLevel");
            }
        }

        public ParameterAccessor<double> MaxFlowRate
        {
            get
            {
                // A double with no unit or limit given in this class.
                return new ParameterAccessor<double>(this, "MaxFlowRate");
            }
        }

        public ParameterAccessor<double> BubbleLedVoltage
        {
            get
            {
                return new ParameterAccessor<double>(this, "BubbleLedVoltage");
            }
        }

        public ParameterAccessor<bool> BubbleDetectorEnabled
        {
            get
            {
                // The enable flag is a separate key from BubbleDetector and BubbleFilter; nothing
                // here disables or clears the other two when this is false.
                return new ParameterAccessor<bool>(this, "BubbleDetectorEnabled");
            }
        }

        public ParameterAccessor<int> BubbleDetector
        {
            get
            {
                return new ParameterAccessor<int>(this, "BubbleDetector");
            }
        }

        public ParameterAccessor<int> BubbleFilter
        {
            get
            {
                return new ParameterAccessor<int>(this, "BubbleFilter");
            }
        }

        public ParameterAccessor<double> XAxisLowerBoundary
        {
            get
            {
                // The lower and upper X-axis bounds are independent keys; this class does not
                // check that the lower value stays at or below the upper one.
                return new ParameterAccessor<double>(this, "XAxisLowerBoundary");
            }
        }

        public ParameterAccessor<double> XAxisUpperBoundary
        {
            get
            {
                return new ParameterAccessor<double>(this, "XAxisUpperBoundary");
            }
        }

        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> SyringeType
        {
            get
            {
                // Typed as a MachineObjectReference rather than a name string, unlike Location or
                // ReservedParkSlot, so it refers to another machine object.
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "SyringeType");
            }
        }

        public ParameterAccessor<double> InstrumentLength
        {
            get
            {
                // Stored under its own key, independent of Length, NeedleLength and
                // MountingPlateThickness; this class does not add them together.
                return new ParameterAccessor<double>(this, "InstrumentLength");
            }
        }
    }
} // Telbezo.Palplus.PalPlusObjects.MachineObjects
