/*
 * Wraps generic machine-object data in typed classes, one per description type, covering heaters,
 * sample positions, racks, a tray holder and its slot, kit racks, a cap and a cartridge. Each
 * class carries a ModelObject attribute naming its description type and receives an existing
 * MachineObjectData through an internal constructor, which passes it straight to the base class.
 * Its CreateUpdateObject hides the base method, asks the base for an update object and converts
 * that result back into the same typed class. Parameter properties build a fresh ParameterAccessor
 * on every read, bound to this instance and a parameter name string. Turning off warning 1591
 * stops the compiler from asking for XML documentation on every public member below.
 */
#pragma warning disable 1591

using System;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantNameQualifier
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// Lists the temperature-control and calibration interfaces and also TrayContainer. Its
	/// accessors cover device status, temperatures and limits, calibration values, standby control,
	/// index and position count, and an item type reference.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIAHeaterWithSlotDescription")]
	public class ELVORIAHeaterWithSlot : MachineObjectData, ICalibratableTemperatureControl, IMachineObjectData, IParameterContainer, IXmlSerializable, ITemperatureControl, IComposite, IDataPublisher, IMoveTarget, IObjectContainer, IObstacle, IPalBusObject, ITeachable, ITeachTarget, IVolatileObjectFactory, TrayContainer
	{
		/// <summary>
		/// This holds the same literal as the attribute on the class, but the two strings are
		/// separate, so renaming the description type means editing both.
		/// </summary>
		public const string TypeName = "ELVORIAHeaterWithSlotDescription";
		/// <summary>
		/// Reads this class's ModelObject attribute by reflection on every access, without looking
		/// at inherited attributes. Indexing [0] relies on the attribute being present, and the
		/// declaration above supplies it.
		/// </summary>
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIAHeaterWithSlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		/// <summary>
		/// Hands the existing data object to the base constructor. The class declares no fields, so
		/// every value it exposes comes through the base.
		/// </summary>
		internal ELVORIAHeaterWithSlot(MachineObjectData dataObject) : base(dataObject)
		{
		}
		/// <summary>
		/// Declared with new rather than override. A caller holding this type gets a typed result,
		/// while a call through a MachineObjectData reference still runs the base version and gets
		/// the base result type.
		/// </summary>
		public new ELVORIAHeaterWithSlot CreateUpdateObject()
		{
			// The base builds the update object and ToModelObject re-wraps it as
			// ELVORIAHeaterWithSlot, so the caller can keep using the same named accessors on it.
			return base.CreateUpdateObject().ToModelObject<ELVORIAHeaterWithSlot>();
		}
		/// <summary>
		/// Each accessor property allocates a new ParameterAccessor per read, pairing this object
		/// with a parameter name. The name is a plain string, so the compiler does not catch a
		/// misspelling.
		/// </summary>
		public ParameterAccessor<Int32> DeviceError => new ParameterAccessor<Int32>(this, "DeviceError");
		public ParameterAccessor<string> DeviceErrorName => new ParameterAccessor<string>(this, "DeviceErrorName");
		public ParameterAccessor<Int32> DeviceState => new ParameterAccessor<Int32>(this, "DeviceState");
		public ParameterAccessor<Int32> DeviceWriteMapId => new ParameterAccessor<Int32>(this, "DeviceWriteMapId");
		public ParameterAccessor<double> ActualTemperature => new ParameterAccessor<double>(this, "ActualTemperature");
		public ParameterAccessor<double> TemperatureSetpoint => new ParameterAccessor<double>(this, "TemperatureSetpoint");
		public ParameterAccessor<double> MaxTemperature => new ParameterAccessor<double>(this, "MaxTemperature");
		public ParameterAccessor<double> MinTemperature => new ParameterAccessor<double>(this, "MinTemperature");
		public ParameterAccessor<double> StandbyTemperature => new ParameterAccessor<double>(this, "StandbyTemperature");
		/// <summary>
		/// MaxIndex and PositionCount are two separate Int32 parameters, and this class computes
		/// neither one from the other.
		/// </summary>
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		/// <summary>
		/// The calibration temperatures, sensor offset and sensor gain are read by name like any
		/// other parameter. This class places no constraint between them.
		/// </summary>
		public ParameterAccessor<double> CalibrationTemperature1 => new ParameterAccessor<double>(this, "CalibrationTemperature1");
		public ParameterAccessor<double> CalibrationTemperature2 => new ParameterAccessor<double>(this, "CalibrationTemperature2");
		public ParameterAccessor<double> TemperatureSensorOffset => new ParameterAccessor<double>(this, "TemperatureSensorOffset");
		public ParameterAccessor<double> TemperatureSensorGain => new ParameterAccessor<double>(this, "TemperatureSensorGain");
		public ParameterAccessor<Boolean> StandbyTempControl => new ParameterAccessor<Boolean>(this, "StandbyTempControl");
		public ParameterAccessor<Int32> PositionCount => new ParameterAccessor<Int32>(this, "PositionCount");
		/// <summary>
		/// ItemType is typed as MachineObjectReference rather than a plain value, the same pattern
		/// used for the tube, rack and cartridge type parameters further down.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> ItemType => new ParameterAccessor<MachineObjectReference>(this, "ItemType");
	}
	/// <summary>
	/// Unlike the heater, this type lists ICreatable and has no temperature or device parameters.
	/// It exposes a tube type reference, an index limit, a position count and ResetTeaching.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "BRUmicroESRPositionDescription")]
	public class BRUmicroESRPosition : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICreatable, IMoveTarget, IObjectContainer, IObstacle, ITeachable, ITeachTarget, IVolatileObjectFactory
	{
		public const string TypeName = "BRUmicroESRPositionDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(BRUmicroESRPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal BRUmicroESRPosition(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new BRUmicroESRPosition CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<BRUmicroESRPosition>();
		}
		public ParameterAccessor<MachineObjectReference> TubeType => new ParameterAccessor<MachineObjectReference>(this, "TubeType");
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<Int32> PositionCount => new ParameterAccessor<Int32>(this, "PositionCount");
		/// <summary>
		/// ResetTeaching is typed Int32 here, not Boolean, so it is read and written as a number.
		/// </summary>
		public ParameterAccessor<Int32> ResetTeaching => new ParameterAccessor<Int32>(this, "ResetTeaching");
	}
	/// <summary>
	/// Has exactly the same interface list as BRUmicroESRPosition but exposes only TubeType and
	/// MaxIndex. PositionCount and ResetTeaching are not reachable through accessors on this type.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIAMinispecPositionDescription")]
	public class ELVORIAMinispecPosition : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICreatable, IMoveTarget, IObjectContainer, IObstacle, ITeachable, ITeachTarget, IVolatileObjectFactory
	{
		public const string TypeName = "ELVORIAMinispecPositionDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIAMinispecPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal ELVORIAMinispecPosition(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new ELVORIAMinispecPosition CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ELVORIAMinispecPosition>();
		}
		public ParameterAccessor<MachineObjectReference> TubeType => new ParameterAccessor<MachineObjectReference>(this, "TubeType");
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
	}
	/// <summary>
	/// Lists IAgitator, IRotator, IHomeable and IAxis next to the temperature interfaces. Its
	/// accessors therefore mix the heater parameters with motion ones such as position, homing
	/// state, gear ratio and conversion factors. Unlike ELVORIAHeaterWithSlot, it does not list
	/// TrayContainer.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "BRUNMRHeaterDescription")]
	public class BRUNMRHeater : MachineObjectData, IAgitator, ICalibratableTemperatureControl, IMachineObjectData, IParameterContainer, IXmlSerializable, IRotator, IObjectContainer, IMoveTarget, IHomeable, IAxis, ITemperatureControl, IComposite, IDataPublisher, IObstacle, IPalBusObject, ITeachable, ITeachTarget, IVolatileObjectFactory
	{
		public const string TypeName = "BRUNMRHeaterDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(BRUNMRHeater).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal BRUNMRHeater(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new BRUNMRHeater CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<BRUNMRHeater>();
		}
		/// <summary>
		/// These accessors have the same parameter names as on ELVORIAHeaterWithSlot, but they are
		/// declared separately. A name change in one class does not carry over to the other.
		/// </summary>
		public ParameterAccessor<Int32> DeviceError => new ParameterAccessor<Int32>(this, "DeviceError");
		public ParameterAccessor<string> DeviceErrorName => new ParameterAccessor<string>(this, "DeviceErrorName");
		public ParameterAccessor<Int32> DeviceState => new ParameterAccessor<Int32>(this, "DeviceState");
		public ParameterAccessor<Int32> DeviceWriteMapId => new ParameterAccessor<Int32>(this, "DeviceWriteMapId");
		public ParameterAccessor<double> DynRedFactor => new ParameterAccessor<double>(this, "DynRedFactor");
		public ParameterAccessor<Boolean> IsHomed => new ParameterAccessor<Boolean>(this, "IsHomed");
		public ParameterAccessor<double> ActualPosition => new ParameterAccessor<double>(this, "ActualPosition");
		/// <summary>
		/// The gear ratio and the three conversion factors are separate doubles. No scaling with
		/// them is done in this class; it only hands out accessors by name.
		/// </summary>
		public ParameterAccessor<double> GearTransmissionRatio => new ParameterAccessor<double>(this, "GearTransmissionRatio");
		public ParameterAccessor<double> LengthConversionFactor => new ParameterAccessor<double>(this, "LengthConversionFactor");
		public ParameterAccessor<double> VelocityConversionFactor => new ParameterAccessor<double>(this, "VelocityConversionFactor");
		public ParameterAccessor<double> AccelerationConversionFactor => new ParameterAccessor<double>(this, "AccelerationConversionFactor");
		public ParameterAccessor<double> MaxTemperature => new ParameterAccessor<double>(this, "MaxTemperature");
		public ParameterAccessor<double> MinTemperature => new ParameterAccessor<double>(this, "MinTemperature");
		public ParameterAccessor<double> StandbyTemperature => new ParameterAccessor<double>(this, "StandbyTemperature");
		public ParameterAccessor<double> TemperatureSetpoint => new ParameterAccessor<double>(this, "TemperatureSetpoint");
		public ParameterAccessor<double> ActualTemperature => new ParameterAccessor<double>(this, "ActualTemperature");
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<double> CalibrationTemperature1 => new ParameterAccessor<double>(this, "CalibrationTemperature1");
		public ParameterAccessor<double> CalibrationTemperature2 => new ParameterAccessor<double>(this, "CalibrationTemperature2");
		public ParameterAccessor<double> TemperatureSensorOffset => new ParameterAccessor<double>(this, "TemperatureSensorOffset");
		public ParameterAccessor<double> TemperatureSensorGain => new ParameterAccessor<double>(this, "TemperatureSensorGain");
		public ParameterAccessor<Boolean> StandbyTempControl => new ParameterAccessor<Boolean>(this, "StandbyTempControl");
		public ParameterAccessor<Int32> PositionCount => new ParameterAccessor<Int32>(this, "PositionCount");
		/// <summary>
		/// HomeSpd keeps its short form as the parameter name, and the accessor string must match
		/// that name exactly.
		/// </summary>
		public ParameterAccessor<double> HomeSpd => new ParameterAccessor<double>(this, "HomeSpd");
		public ParameterAccessor<MachineObjectReference> ItemType => new ParameterAccessor<MachineObjectReference>(this, "ItemType");
	}
	/// <summary>
	/// Lists IRack, ITray, IVialContainer, IWasteContainer and IEditChildrenProhibited. Its
	/// parameters describe teaching state, cover, rack and item type references, cap type and index
	/// position.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "BRUNMRRackDescription")]
	public class BRUNMRRack : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICreatable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, IObstacle, IRack, ITray, ITeachTarget, ITeachable, IVolatileObjectFactory, IVialContainer, IWasteContainer
	{
		public const string TypeName = "BRUNMRRackDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(BRUNMRRack).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal BRUNMRRack(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new BRUNMRRack CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<BRUNMRRack>();
		}
		public ParameterAccessor<Boolean> IsThreePointTaught => new ParameterAccessor<Boolean>(this, "IsThreePointTaught");
		public ParameterAccessor<Boolean> HasCover => new ParameterAccessor<Boolean>(this, "HasCover");
		public ParameterAccessor<MachineObjectReference> RackType => new ParameterAccessor<MachineObjectReference>(this, "RackType");
		public ParameterAccessor<MachineObjectReference> RackItemType => new ParameterAccessor<MachineObjectReference>(this, "RackItemType");
		/// <summary>
		/// CapType is an Int32 here, while RackType and RackItemType are references to other
		/// machine objects.
		/// </summary>
		public ParameterAccessor<Int32> CapType => new ParameterAccessor<Int32>(this, "CapType");
		public ParameterAccessor<Int32> PositionCount => new ParameterAccessor<Int32>(this, "PositionCount");
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		/// <summary>
		/// CurrentIndex sits beside MaxIndex as its own parameter, and nothing in this class clamps
		/// one against the other.
		/// </summary>
		public ParameterAccessor<Int32> CurrentIndex => new ParameterAccessor<Int32>(this, "CurrentIndex");
	}
	/// <summary>
	/// Lists I3SlotTrayHolder and TrayContainer. Besides a SlotCount parameter it declares exactly
	/// three config accessors, so all three exist whatever value SlotCount holds.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "BRUNMRTrayHolderDescription")]
	public class BRUNMRTrayHolder : MachineObjectData, I3SlotTrayHolder, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, ICreatable, IObstacle, ITeachable, ITeachTarget, TrayContainer
	{
		public const string TypeName = "BRUNMRTrayHolderDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(BRUNMRTrayHolder).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal BRUNMRTrayHolder(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new BRUNMRTrayHolder CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<BRUNMRTrayHolder>();
		}
		public ParameterAccessor<Int32> SlotCount => new ParameterAccessor<Int32>(this, "SlotCount");
		/// <summary>
		/// The slot configs are plain strings, and this class neither parses nor checks their
		/// format.
		/// </summary>
		public ParameterAccessor<string> Slot1Config => new ParameterAccessor<string>(this, "Slot1Config");
		public ParameterAccessor<string> Slot2Config => new ParameterAccessor<string>(this, "Slot2Config");
		public ParameterAccessor<string> Slot3Config => new ParameterAccessor<string>(this, "Slot3Config");
	}
	/// <summary>
	/// A slot with a short interface list: ITraySlot, IComposite, ITeachable and the data
	/// interfaces. It holds its X and Y extensions and an offset vector from its parent.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "BRUNMRTraySlotDescription")]
	public class BRUNMRTraySlot : MachineObjectData, ITraySlot, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ITeachable
	{
		public const string TypeName = "BRUNMRTraySlotDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(BRUNMRTraySlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal BRUNMRTraySlot(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new BRUNMRTraySlot CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<BRUNMRTraySlot>();
		}
		public ParameterAccessor<double> ExtensionX => new ParameterAccessor<double>(this, "ExtensionX");
		public ParameterAccessor<double> ExtensionY => new ParameterAccessor<double>(this, "ExtensionY");
		public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> OffsetFromParent => new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "OffsetFromParent");
	}
	/// <summary>
	/// Declares no parameter accessors, only the type name, metadata, constructor and typed
	/// CreateUpdateObject. Its interface list includes ICreatable, IObstacle and ITeachTarget but
	/// not IMoveTarget or IObjectContainer.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIASepsityperKitRackDescription")]
	public class ELVORIASepsityperKitRack : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICreatable, IEditChildrenProhibited, IObstacle, ITeachable, ITeachTarget
	{
		public const string TypeName = "ELVORIASepsityperKitRackDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIASepsityperKitRack).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal ELVORIASepsityperKitRack(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new ELVORIASepsityperKitRack CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ELVORIASepsityperKitRack>();
		}
	}
	/// <summary>
	/// The flip-tube, 1000 uL tip, 200 uL tip and vial kit types share one interface list. Unlike
	/// ELVORIASepsityperKitRack, it includes IMoveTarget, IObjectContainer and
	/// IVolatileObjectFactory but not ICreatable, IObstacle or ITeachTarget.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIASepsityperKitRackFlipTubeDescription")]
	public class ELVORIASepsityperKitRackFlipTube : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, ITeachable, IVolatileObjectFactory
	{
		public const string TypeName = "ELVORIASepsityperKitRackFlipTubeDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIASepsityperKitRackFlipTube).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal ELVORIASepsityperKitRackFlipTube(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new ELVORIASepsityperKitRackFlipTube CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ELVORIASepsityperKitRackFlipTube>();
		}
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<MachineObjectReference> RackItemType => new ParameterAccessor<MachineObjectReference>(this, "RackItemType");
	}
	/// <summary>
	/// Adds CurrentIndex to the MaxIndex and RackItemType pair that the flip-tube and vial types
	/// also expose.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIASepsityperKitRackTip1000uLDescription")]
	public class ELVORIASepsityperKitRackTip1000uL : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, ITeachable, IVolatileObjectFactory
	{
		public const string TypeName = "ELVORIASepsityperKitRackTip1000uLDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIASepsityperKitRackTip1000uL).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal ELVORIASepsityperKitRackTip1000uL(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new ELVORIASepsityperKitRackTip1000uL CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ELVORIASepsityperKitRackTip1000uL>();
		}
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<MachineObjectReference> RackItemType => new ParameterAccessor<MachineObjectReference>(this, "RackItemType");
		/// <summary>
		/// CurrentIndex is a separate parameter. Stepping it through positions up to MaxIndex is
		/// not done in this class.
		/// </summary>
		public ParameterAccessor<Int32> CurrentIndex => new ParameterAccessor<Int32>(this, "CurrentIndex");
	}
	/// <summary>
	/// Matches ELVORIASepsityperKitRackTip1000uL member for member, apart from the type and
	/// description names. The two share no base type beyond MachineObjectData, so a change to one
	/// has to be repeated in the other.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIASepsityperKitRackTip200uLDescription")]
	public class ELVORIASepsityperKitRackTip200uL : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, ITeachable, IVolatileObjectFactory
	{
		public const string TypeName = "ELVORIASepsityperKitRackTip200uLDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIASepsityperKitRackTip200uL).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal ELVORIASepsityperKitRackTip200uL(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new ELVORIASepsityperKitRackTip200uL CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ELVORIASepsityperKitRackTip200uL>();
		}
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<MachineObjectReference> RackItemType => new ParameterAccessor<MachineObjectReference>(this, "RackItemType");
		public ParameterAccessor<Int32> CurrentIndex => new ParameterAccessor<Int32>(this, "CurrentIndex");
	}
	/// <summary>
	/// Like the flip-tube type, it exposes only MaxIndex and RackItemType, with no CurrentIndex
	/// accessor.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ELVORIASepsityperKitRackVialDescription")]
	public class ELVORIASepsityperKitRackVial : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, ITeachable, IVolatileObjectFactory
	{
		public const string TypeName = "ELVORIASepsityperKitRackVialDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(ELVORIASepsityperKitRackVial).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal ELVORIASepsityperKitRackVial(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new ELVORIASepsityperKitRackVial CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ELVORIASepsityperKitRackVial>();
		}
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<MachineObjectReference> RackItemType => new ParameterAccessor<MachineObjectReference>(this, "RackItemType");
	}
	/// <summary>
	/// Lists IVolatileCap and ICap. Its single parameter is a reference to another machine object
	/// rather than inline cap values.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "CapDescription")]
	public class Cap : MachineObjectData, IVolatileCap, ICap, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite
	{
		public const string TypeName = "CapDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(Cap).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal Cap(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new Cap CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<Cap>();
		}
		public ParameterAccessor<MachineObjectReference> CapProperties => new ParameterAccessor<MachineObjectReference>(this, "CapProperties");
	}
	/// <summary>
	/// Lists IAttachable, INeedleSealable, IPenetratable, IPenetratorVolatileObject and IRackItem.
	/// Its parameters give geometry, volume, tolerance, penetration depths and speeds, and a
	/// cartridge type reference.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "CartridgeDescription")]
	public class Cartridge : MachineObjectData, ICartridge, IAttachable, IMachineObjectData, IParameterContainer, IXmlSerializable, IMoveTarget, IComposite, INeedleSealable, IPenetratable, IPenetratorVolatileObject, IVolatileObject, IRackItem, ITeachable, ITeachTarget
	{
		public const string TypeName = "CartridgeDescription";
		private static ModelObjectAttribute Metadata => (ModelObjectAttribute) typeof(Cartridge).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
		internal Cartridge(MachineObjectData dataObject) : base(dataObject)
		{
		}
		public new Cartridge CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<Cartridge>();
		}
		public ParameterAccessor<double> Diameter => new ParameterAccessor<double>(this, "Diameter");
		public ParameterAccessor<double> Height => new ParameterAccessor<double>(this, "Height");
		public ParameterAccessor<double> MaxUpperAdditionalHeight => new ParameterAccessor<double>(this, "MaxUpperAdditionalHeight");
		public ParameterAccessor<double> Volume => new ParameterAccessor<double>(this, "Volume");
		/// <summary>
		/// Marked Obsolete, so every use produces a compiler warning, yet it still reads the
		/// NeedleLength parameter. PenetratingElementLength below uses a different name, and
		/// reading one never reads the other.
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> NeedleLength => new ParameterAccessor<double>(this, "NeedleLength");
		public ParameterAccessor<double> PenetratingElementLength => new ParameterAccessor<double>(this, "PenetratingElementLength");
		public ParameterAccessor<Int32> MaxIndex => new ParameterAccessor<Int32>(this, "MaxIndex");
		public ParameterAccessor<double> ZTolerance => new ParameterAccessor<double>(this, "ZTolerance");
		/// <summary>
		/// The maximum and default depth are independent doubles, and this class does not check the
		/// default against the maximum.
		/// </summary>
		public ParameterAccessor<double> MaxNdlPenetrDepth => new ParameterAccessor<double>(this, "MaxNdlPenetrDepth");
		public ParameterAccessor<double> DefNdlPenetrDepth => new ParameterAccessor<double>(this, "DefNdlPenetrDepth");
		/// <summary>
		/// Penetration and depenetration speeds are separate parameters, so setting one leaves the
		/// other unchanged.
		/// </summary>
		public ParameterAccessor<double> PenetrationSpeed => new ParameterAccessor<double>(this, "PenetrationSpeed");
		public ParameterAccessor<double> DepenetrationSpeed => new ParameterAccessor<double>(this, "DepenetrationSpeed");
		public ParameterAccessor<MachineObjectReference> CartridgeType => new ParameterAccessor<MachineObjectReference>(this, "CartridgeType");
	}
}
