/*
 * Wraps machine object data in typed classes for a cartridge type and for the board, drive and
 * rotor unit of several centrifuge models, each registered through ModelObjectAttribute under a
 * machine object kind and a type name string. Every class is built around an existing
 * MachineObjectData passed to an internal constructor, and adds only typed parameter accessors on
 * top of the base. Each accessor property returns a new ParameterAccessor<T> bound to this object
 * and to a parameter name given as a string literal, so the literal, not the property name,
 * decides which stored parameter is reached. CreateUpdateObject in each class calls the base
 * method and converts its result back to the same class. A private Metadata property reads the
 * registration attribute back through reflection.
 */
using System.Reflection;
using System.Xml.Serialization;
using System.Windows;
using NLog;
using LogManager = NLog.LogManager;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region CartridgeType
    /// <summary>
    /// Registers the class as a machine object under the TypeName constant; because the attribute
    /// refers to the constant instead of repeating the text, the two cannot drift apart.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, CartridgeType.TypeName)]
    public class CartridgeType : MachineObjectData, ICopyable, ICreatable, IRackItemType, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// Registration name of this type. Editing it changes the name carried by the attribute
        /// above as well, since the attribute reads this constant.
        /// </summary>
        public const string TypeName = "CartridgeTypeDescription";

        /// <summary>
        /// Internal, so only code inside this assembly can wrap a data object. The given object
        /// goes straight to the base constructor and no parameter is set or checked here.
        /// </summary>
        internal CartridgeType(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// The new modifier hides the base method instead of overriding it, so a caller holding
        /// this object through a MachineObjectData reference reaches the base version and gets the
        /// untyped result; only a caller typed as CartridgeType gets this one.
        /// </summary>
        new public CartridgeType CreateUpdateObject()
        {
            // The base call produces the update object, and ToModelObject<CartridgeType> turns it
            // into this class so the typed accessors below can be used on it.
            return base.CreateUpdateObject().ToModelObject<CartridgeType>();
        }

        /// <summary>
        /// Reads the ModelObjectAttribute from this class itself; the reflection lookup runs again
        /// on every get, with no caching.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // GetCustomAttributes with inherit set to false ignores attributes on base classes,
            // and [0] takes the first match. With the single attribute on this class that is the
            // one above; if it were removed, the index would throw IndexOutOfRangeException.
            get { return (ModelObjectAttribute)(typeof(CartridgeType).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        /// <summary>
        /// A new accessor is created on every get, so two reads give two distinct accessor objects
        /// bound to the same object and the same parameter name.
        /// </summary>
        public ParameterAccessor<bool> IsImmutable
        {
            get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
        }

        public ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
        }

        /// <summary>
        /// The string passed here must match the stored parameter name exactly. Renaming the
        /// property leaves the key unchanged, and a misspelt key compiles without complaint.
        /// </summary>
        public ParameterAccessor<double> Diameter
        {
            get { return new ParameterAccessor<double>(this, "Diameter"); }
        }

        public ParameterAccessor<double> Height
        {
            get { return new ParameterAccessor<double>(this, "Height"); }
        }

        public ParameterAccessor<double> MaxUpperAdditionalHeight
        {
            get { return new ParameterAccessor<double>(this, "MaxUpperAdditionalHeight"); }
        }

        public ParameterAccessor<double> Volume
        {
            get { return new ParameterAccessor<double>(this, "Volume"); }
        }

        public ParameterAccessor<double> ZTolerance
        {
            get { return new ParameterAccessor<double>(this, "ZTolerance"); }
        }

        public ParameterAccessor<double> AnchorOffset
        {
            get { return new ParameterAccessor<double>(this, "AnchorOffset"); }
        }

        public ParameterAccessor<bool> DisposeInWasteContainer
        {
            get { return new ParameterAccessor<bool>(this, "DisposeInWasteContainer"); }
        }

        /// <summary>
        /// Typed as int, unlike the double and bool parameters around it; the type argument sets
        /// the value type this accessor works with.
        /// </summary>
        public ParameterAccessor<int> AttachmentSpecifier
        {
            get { return new ParameterAccessor<int>(this, "AttachmentSpecifier"); }
        }

        /// <summary>
        /// DefNdlPenetrDepth and MaxNdlPenetrDepth are separate parameters under their own keys;
        /// nothing in this class checks one against the other.
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth
        {
            get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); }
        }

        public ParameterAccessor<double> MaxNdlPenetrDepth
        {
            get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); }
        }

        public ParameterAccessor<double> PenetrationSpeed
        {
            get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); }
        }

        public ParameterAccessor<double> DepenetrationSpeed
        {
            get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); }
        }

        public ParameterAccessor<bool> AllowNeedleTransport
        {
            get { return new ParameterAccessor<bool>(this, "AllowNeedleTransport"); }
        }

        public ParameterAccessor<bool> IsNeedleSealable
        {
            get { return new ParameterAccessor<bool>(this, "IsNeedleSealable"); }
        }

        /// <summary>
        /// SealSearchSpeed, SealSearchDistance and SealCurrent are independent double parameters;
        /// this class neither relates them to IsNeedleSealable nor limits their range.
        /// </summary>
        public ParameterAccessor<double> SealSearchSpeed
        {
            get { return new ParameterAccessor<double>(this, "SealSearchSpeed"); }
        }

        public ParameterAccessor<double> SealSearchDistance
        {
            get { return new ParameterAccessor<double>(this, "SealSearchDistance"); }
        }

        public ParameterAccessor<double> SealCurrent
        {
            get { return new ParameterAccessor<double>(this, "SealCurrent"); }
        }

        /// <summary>
        /// Last cartridge parameter. A new one follows the same shape: a property returning a fresh
        /// accessor with its own name literal and value type.
        /// </summary>
        public ParameterAccessor<double> NeedleLength
        {
            get { return new ParameterAccessor<double>(this, "NeedleLength"); }
        }
    }
    #endregion

    #region Centrifuge6x10mLBoard
    /// <summary>
    /// Same registration pattern as CartridgeType, using this board's own TypeName constant.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge6x10mLBoard.TypeName)]
    public class Centrifuge6x10mLBoard : MachineObjectData, IPalBusObject
    {
        public const string TypeName = "Centrifuge6x10mLBoardDescription";

        /// <summary>
        /// Internal wrapper constructor; the data object is handed to the base without changes.
        /// </summary>
        internal Centrifuge6x10mLBoard(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Hides the base method as in CartridgeType; the update object is converted to
        /// Centrifuge6x10mLBoard.
        /// </summary>
        new public Centrifuge6x10mLBoard CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge6x10mLBoard>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection lookup of the attribute above; inherit is false and the first match is
            // returned.
            get { return (ModelObjectAttribute)(typeof(Centrifuge6x10mLBoard).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        /// <summary>
        /// DeviceError holds an int and DeviceErrorName holds text under a separate key; nothing
        /// here keeps the two in step.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        /// <summary>
        /// DeviceState and DeviceWriteMapId are plain int parameters; the accessor carries only the
        /// name and the type, not any meaning of the number.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }
    }
    #endregion

    #region Centrifuge6x10mL
    /// <summary>
    /// Registered under its own TypeName like the other centrifuge classes.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge6x10mL.TypeName)]
    public class Centrifuge6x10mL : MachineObjectData, ICentrifuge
    {
        public const string TypeName = "Centrifuge6x10mLDescription";

        internal Centrifuge6x10mL(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Returns the update object as Centrifuge6x10mL through ToModelObject.
        /// </summary>
        new public Centrifuge6x10mL CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge6x10mL>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)(typeof(Centrifuge6x10mL).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        /// <summary>
        /// MaxIndex is an int parameter; no bound on it is enforced in this class.
        /// </summary>
        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }

        public ParameterAccessor<double> ActualSpeed
        {
            get { return new ParameterAccessor<double>(this, "ActualSpeed"); }
        }

        /// <summary>
        /// ActualGForce is typed as int while ActualSpeed and ActualRotorTemperature are double, so
        /// a caller gets whole numbers for this one value only.
        /// </summary>
        public ParameterAccessor<int> ActualGForce
        {
            get { return new ParameterAccessor<int>(this, "ActualGForce"); }
        }

        public ParameterAccessor<double> ActualRotorTemperature
        {
            get { return new ParameterAccessor<double>(this, "ActualRotorTemperature"); }
        }

        public ParameterAccessor<double> ImbalanceThreshold
        {
            get { return new ParameterAccessor<double>(this, "ImbalanceThreshold"); }
        }

        public ParameterAccessor<int> RotorCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "RotorCentrifugationCycleCount"); }
        }

        /// <summary>
        /// The reset date is held as a string parameter rather than a date type, so any parsing or
        /// formatting is left to the code that reads it.
        /// </summary>
        public ParameterAccessor<string> RotorCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "RotorCentrifugationCycleCountResetDate"); }
        }

        public ParameterAccessor<int> BeltCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "BeltCentrifugationCycleCount"); }
        }

        public ParameterAccessor<string> BeltCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "BeltCentrifugationCycleCountResetDate"); }
        }

        /// <summary>
        /// The revolution and cycle counters are typed as int, so their accessors work with 32-bit
        /// signed values.
        /// </summary>
        public ParameterAccessor<int> TotalRotorRevolutionCount
        {
            get { return new ParameterAccessor<int>(this, "TotalRotorRevolutionCount"); }
        }

        public ParameterAccessor<int> TotalCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "TotalCentrifugationCycleCount"); }
        }

        /// <summary>
        /// AutoStop is a double parameter; this class only exposes it.
        /// </summary>
        public ParameterAccessor<double> AutoStop
        {
            get { return new ParameterAccessor<double>(this, "AutoStop"); }
        }

        public ParameterAccessor<bool> CheckVialGeometry
        {
            get { return new ParameterAccessor<bool>(this, "CheckVialGeometry"); }
        }

        /// <summary>
        /// Typed with MachineObjectReference, so the parameter refers to another machine object
        /// instead of holding a number or text.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> AdapterType1And2
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "AdapterType1And2"); }
        }

        /// <summary>
        /// Each adapter parameter is a separate reference with its own key; setting one does not
        /// touch the other two.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> AdapterType3And4
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "AdapterType3And4"); }
        }

        public ParameterAccessor<MachineObjectReference> AdapterType5And6
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "AdapterType5And6"); }
        }
    }
    #endregion

    #region Centrifuge6x10mLDrive
    /// <summary>
    /// Registered under this drive's TypeName constant.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge6x10mLDrive.TypeName)]
    public class Centrifuge6x10mLDrive : MachineObjectData, ICalibratableDrive
    {
        public const string TypeName = "Centrifuge6x10mLDriveDescription";

        internal Centrifuge6x10mLDrive(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Converts the base update object to Centrifuge6x10mLDrive.
        /// </summary>
        new public Centrifuge6x10mLDrive CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge6x10mLDrive>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Same attribute lookup as in the other classes; it throws if the attribute is
            // missing.
            get { return (ModelObjectAttribute)(typeof(Centrifuge6x10mLDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        public ParameterAccessor<double> DynRedFactor
        {
            get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
        }

        /// <summary>
        /// IsCalibrated and IsHomed are two separate bool parameters; reading one says nothing
        /// about the other.
        /// </summary>
        public ParameterAccessor<bool> IsCalibrated
        {
            get { return new ParameterAccessor<bool>(this, "IsCalibrated"); }
        }

        public ParameterAccessor<bool> IsHomed
        {
            get { return new ParameterAccessor<bool>(this, "IsHomed"); }
        }

        public ParameterAccessor<double> ActualPosition
        {
            get { return new ParameterAccessor<double>(this, "ActualPosition"); }
        }

        /// <summary>
        /// Velocity, acceleration, deceleration and jerk limits are independent double parameters;
        /// this class does not check that they are positive or consistent.
        /// </summary>
        public ParameterAccessor<double> VelocityMax
        {
            get { return new ParameterAccessor<double>(this, "VelocityMax"); }
        }

        public ParameterAccessor<double> AccelerationMax
        {
            get { return new ParameterAccessor<double>(this, "AccelerationMax"); }
        }

        public ParameterAccessor<double> DecelerationMax
        {
            get { return new ParameterAccessor<double>(this, "DecelerationMax"); }
        }

        public ParameterAccessor<double> JerkMax
        {
            get { return new ParameterAccessor<double>(this, "JerkMax"); }
        }

        /// <summary>
        /// Four conversion factors, one per motion quantity, are separate double parameters. This
        /// class applies none of them, so any unit conversion happens wherever the values are read.
        /// </summary>
        public ParameterAccessor<double> LengthConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
        }

        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
        }

        public ParameterAccessor<double> JerkConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "JerkConversionFactor"); }
        }

        public ParameterAccessor<double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
        }

        public ParameterAccessor<double> ActualSpeed
        {
            get { return new ParameterAccessor<double>(this, "ActualSpeed"); }
        }

        public ParameterAccessor<double> HomeSpd
        {
            get { return new ParameterAccessor<double>(this, "HomeSpd"); }
        }

        /// <summary>
        /// GearTransmissionRatio and ReferencePosition are plain double parameters next to the
        /// homing speed; no arithmetic with them is done here.
        /// </summary>
        public ParameterAccessor<double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
        }

        public ParameterAccessor<double> ReferencePosition
        {
            get { return new ParameterAccessor<double>(this, "ReferencePosition"); }
        }
    }
    #endregion

    #region Centrifuge8x1_5mlFTBoard
    /// <summary>
    /// Registered under this board's TypeName constant, as the other board classes are.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge8x1_5mLFTBoard.TypeName)]
    public class Centrifuge8x1_5mLFTBoard : MachineObjectData, IPalBusObject
    {
        public const string TypeName = "Centrifuge8x1_5mLFTBoardDescription";

        internal Centrifuge8x1_5mLFTBoard(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Converts the base update object to Centrifuge8x1_5mLFTBoard.
        /// </summary>
        new public Centrifuge8x1_5mLFTBoard CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge8x1_5mLFTBoard>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection lookup of the attribute above, taken fresh on every get.
            get { return (ModelObjectAttribute)(typeof(Centrifuge8x1_5mLFTBoard).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }
    }
    #endregion

    #region Centrifuge8x1_5mlFT
    /// <summary>
    /// Registered under this rotor unit's TypeName constant.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge8x1_5mLFT.TypeName)]
    public class Centrifuge8x1_5mLFT : MachineObjectData, ICentrifuge
    {
        public const string TypeName = "Centrifuge8x1_5mLFTDescription";

        internal Centrifuge8x1_5mLFT(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Converts the base update object to Centrifuge8x1_5mLFT.
        /// </summary>
        new public Centrifuge8x1_5mLFT CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge8x1_5mLFT>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return (ModelObjectAttribute)(typeof(Centrifuge8x1_5mLFT).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }

        public ParameterAccessor<double> ActualSpeed
        {
            get { return new ParameterAccessor<double>(this, "ActualSpeed"); }
        }

        public ParameterAccessor<int> ActualGForce
        {
            get { return new ParameterAccessor<int>(this, "ActualGForce"); }
        }

        public ParameterAccessor<double> ActualRotorTemperature
        {
            get { return new ParameterAccessor<double>(this, "ActualRotorTemperature"); }
        }

        public ParameterAccessor<double> ImbalanceThreshold
        {
            get { return new ParameterAccessor<double>(this, "ImbalanceThreshold"); }
        }

        public ParameterAccessor<int> RotorCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "RotorCentrifugationCycleCount"); }
        }

        /// <summary>
        /// As in Centrifuge6x10mL, the reset date is a string parameter.
        /// </summary>
        public ParameterAccessor<string> RotorCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "RotorCentrifugationCycleCountResetDate"); }
        }

        public ParameterAccessor<int> BeltCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "BeltCentrifugationCycleCount"); }
        }

        public ParameterAccessor<string> BeltCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "BeltCentrifugationCycleCountResetDate"); }
        }

        public ParameterAccessor<int> TotalRotorRevolutionCount
        {
            get { return new ParameterAccessor<int>(this, "TotalRotorRevolutionCount"); }
        }

        public ParameterAccessor<int> TotalCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "TotalCentrifugationCycleCount"); }
        }

        public ParameterAccessor<double> AutoStop
        {
            get { return new ParameterAccessor<double>(this, "AutoStop"); }
        }

        /// <summary>
        /// CheckVialGeometry is the last parameter of this class; no adapter references follow
        /// here.
        /// </summary>
        public ParameterAccessor<bool> CheckVialGeometry
        {
            get { return new ParameterAccessor<bool>(this, "CheckVialGeometry"); }
        }
    }
    #endregion

    #region Centrifuge8x1_5mLFTDrive
    /// <summary>
    /// Here the attribute repeats the type name as a literal instead of referring to TypeName. Both
    /// hold the same text, so a change to one has to be made to the other for the registered name
    /// and TypeName to stay equal.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "Centrifuge8x1_5mLFTDriveDescription")]
    public class Centrifuge8x1_5mLFTDrive : MachineObjectData, ICalibratableDrive
    {
        public const string TypeName = "Centrifuge8x1_5mLFTDriveDescription";

        internal Centrifuge8x1_5mLFTDrive(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Converts the base update object to Centrifuge8x1_5mLFTDrive.
        /// </summary>
        new public Centrifuge8x1_5mLFTDrive CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge8x1_5mLFTDrive>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Returns the literal-named attribute above; inherit is false and the first match is
            // taken.
            get { return (ModelObjectAttribute)(typeof(Centrifuge8x1_5mLFTDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        public ParameterAccessor<double> DynRedFactor
        {
            get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
        }

        public ParameterAccessor<bool> IsCalibrated
        {
            get { return new ParameterAccessor<bool>(this, "IsCalibrated"); }
        }

        public ParameterAccessor<bool> IsHomed
        {
            get { return new ParameterAccessor<bool>(this, "IsHomed"); }
        }

        public ParameterAccessor<double> ActualPosition
        {
            get { return new ParameterAccessor<double>(this, "ActualPosition"); }
        }

        public ParameterAccessor<double> VelocityMax
        {
            get { return new ParameterAccessor<double>(this, "VelocityMax"); }
        }

        public ParameterAccessor<double> AccelerationMax
        {
            get { return new ParameterAccessor<double>(this, "AccelerationMax"); }
        }

        public ParameterAccessor<double> DecelerationMax
        {
            get { return new ParameterAccessor<double>(this, "DecelerationMax"); }
        }

        public ParameterAccessor<double> JerkMax
        {
            get { return new ParameterAccessor<double>(this, "JerkMax"); }
        }

        /// <summary>
        /// Conversion factors are stored per drive, so the same name on the other drive class is a
        /// different parameter of a different object.
        /// </summary>
        public ParameterAccessor<double> LengthConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
        }

        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
        }

        public ParameterAccessor<double> JerkConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "JerkConversionFactor"); }
        }

        public ParameterAccessor<double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
        }

        public ParameterAccessor<double> ActualSpeed
        {
            get { return new ParameterAccessor<double>(this, "ActualSpeed"); }
        }

        public ParameterAccessor<double> HomeSpd
        {
            get { return new ParameterAccessor<double>(this, "HomeSpd"); }
        }

        public ParameterAccessor<double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
        }

        /// <summary>
        /// ReferencePosition is the last drive parameter; a new one is added as another property of
        /// the same shape.
        /// </summary>
        public ParameterAccessor<double> ReferencePosition
        {
            get { return new ParameterAccessor<double>(this, "ReferencePosition"); }
        }
    }
    #endregion

    #region Centrifuge8x2mLBoard
    /// <summary>
    /// Registered under this board's TypeName constant.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge8x2mLBoard.TypeName)]
    public class Centrifuge8x2mLBoard : MachineObjectData, IPalBusObject
    {
        public const string TypeName = "Centrifuge8x2mLBoardDescription";

        internal Centrifuge8x2mLBoard(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Converts the base update object to Centrifuge8x2mLBoard.
        /// </summary>
        new public Centrifuge8x2mLBoard CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge8x2mLBoard>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Reflection lookup of the attribute above, without caching.
            get { return (ModelObjectAttribute)(typeof(Centrifuge8x2mLBoard).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        public ParameterAccessor<int> DeviceError
        {
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }
    }
    #endregion

    #region Centrifuge8x2mL
    /// <summary>
    /// Registered under this rotor unit's TypeName constant.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, Centrifuge8x2mL.TypeName)]
    public class Centrifuge8x2mL : MachineObjectData, ICentrifuge
    {
        public const string TypeName = "Centrifuge8x2mLDescription";

        internal Centrifuge8x2mL(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Converts the base update object to Centrifuge8x2mL.
        /// </summary>
        new public Centrifuge8x2mL CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<Centrifuge8x2mL>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Same attribute lookup as the other classes; the first match of ModelObjectAttribute
            // is returned.
            get { return (ModelObjectAttribute)(typeof(Centrifuge8x2mL).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0]; }
        }

        public ParameterAccessor<int> MaxIndex
        {
            get { return new ParameterAccessor<int>(this, "MaxIndex"); }
        }

        public ParameterAccessor<double> ActualSpeed
        {
            get { return new ParameterAccessor<double>(this, "ActualSpeed"); }
        }

        public ParameterAccessor<int> ActualGForce
        {
            get { return new ParameterAccessor<int>(this, "ActualGForce"); }
        }

        public ParameterAccessor<double> ActualRotorTemperature
        {
            get { return new ParameterAccessor<double>(this, "ActualRotorTemperature"); }
        }

        public ParameterAccessor<double> ImbalanceThreshold
        {
            get { return new ParameterAccessor<double>(this, "ImbalanceThreshold"); }
        }

        public ParameterAccessor<int> RotorCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "RotorCentrifugationCycleCount"); }
        }

        /// <summary>
        /// The reset date is again a string parameter; no date handling happens in this class.
        /// </summary>
        public ParameterAccessor<string> RotorCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "RotorCentrifugationCycleCountResetDate"); }
        }

        public ParameterAccessor<int> BeltCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "BeltCentrifugationCycleCount"); }
        }

        public ParameterAccessor<string> BeltCentrifugationCycleCountResetDate
        {
            get { return new ParameterAccessor<string>(this, "BeltCentrifugationCycleCountResetDate"); }
        }

        public ParameterAccessor<int> TotalRotorRevolutionCount
        {
            get { return new ParameterAccessor<int>(this, "TotalRotorRevolutionCount"); }
        }

        public ParameterAccessor<int> TotalCentrifugationCycleCount
        {
            get { return new ParameterAccessor<int>(this, "TotalCentrifugationCycleCount"); }
        }

        public ParameterAccessor<double> AutoStop
        {
            get { return new ParameterAccessor<double>(this, "AutoStop"); }
        }

        /// <summary>
        /// Last parameter of the file's final class; each read returns a new bool accessor for
        /// CheckVialGeometry.
        /// </summary>
        public ParameterAccessor<bool> CheckVialGeometry
        {
            get { return new ParameterAccessor<bool>(this, "CheckVialGeometry"); }
        }
    }
    #endregion
}
