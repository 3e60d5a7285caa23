/*
 * Defines a set of activity types, each a thin subclass of ActivityData tagged with a ModelObject
 * attribute of kind Activity and a name string. Every class has a public parameterless constructor
 * and an internal one that passes an existing ActivityData to the base constructor. A static
 * TypeName reads the attribute's Name through a private Metadata property, which repeats a
 * reflection lookup on every access. Parameters are reached through properties that each build a
 * new ParameterAccessor from this instance and a string key, typed by the parameter's value type.
 * The classes declare no fields of their own, and several declare no parameters at all.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
	/// <remarks>
	/// Generated class for ReferencePlunger model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ReferencePlunger")]
	public class ReferencePlunger : ActivityData
	{
		#region Operations
		/// <summary>
		/// Only code inside this assembly can call this constructor. The argument goes straight to
		/// the base constructor, which decides what is taken from it; this class adds nothing.
		/// </summary>
		internal ReferencePlunger(ActivityData dataObject)
			: base(dataObject)
		{
		}

		/// <summary>
		/// Runs the base parameterless constructor and sets no parameter, so a caller gets an
		/// activity with nothing assigned through this class.
		/// </summary>
		public ReferencePlunger()
		{
		}

		/// <summary>
		/// The value comes from the attribute instance, not from the C# class name. Renaming the
		/// class leaves it unchanged as long as the attribute is kept. Nothing is cached, so each
		/// read repeats the reflection in Metadata.
		/// </summary>
		public static string TypeName => Metadata.Name;

		/// <summary>
		/// With inherit set to false, only attributes declared directly on this type count. Index 0
		/// holds because the ModelObject attribute above is present; if it were removed, the
		/// indexer would throw IndexOutOfRangeException. The as cast always succeeds, because
		/// results are already filtered to ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata => (typeof(ReferencePlunger).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Each read builds a new accessor bound to this instance. The string key, not the property
		/// name, is what gets passed, so renaming the property must leave the string as it is.
		/// </summary>
		public ParameterAccessor<bool> PlungerMounted => new ParameterAccessor<bool>(this, "PlungerMounted");

		#endregion
	}

	/// <remarks>
	/// Generated class for ReleaseNeedleGuideAdapter model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ReleaseNeedleGuideAdapter")]
	public class ReleaseNeedleGuideAdapter : ActivityData
	{
		#region Operations
		/// <summary>
		/// The same wrapping constructor as in ReferencePlunger, kept internal so only this
		/// assembly builds the typed object from existing ActivityData.
		/// </summary>
		internal ReleaseNeedleGuideAdapter(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ReleaseNeedleGuideAdapter()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ReleaseNeedleGuideAdapter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The generic argument is the only place the value type for the "AdapterStation" key is
		/// stated in this class. Changing it changes the accessor type that callers receive.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> AdapterStation => new ParameterAccessor<MachineObjectReference>(this, "AdapterStation");

		/// <summary>
		/// A second, independent key on the same instance. The two accessors share nothing but
		/// this.
		/// </summary>
		public ParameterAccessor<bool> CheckAdapterMounted => new ParameterAccessor<bool>(this, "CheckAdapterMounted");

		#endregion
	}

	/// <remarks>
	/// Generated class for ReleaseNeedleGuideAdapterUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ReleaseNeedleGuideAdapterUtility")]
	public class ReleaseNeedleGuideAdapterUtility : ActivityData
	{
		#region Operations
		internal ReleaseNeedleGuideAdapterUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ReleaseNeedleGuideAdapterUtility()
		{
		}

		/// <summary>
		/// Metadata names this class explicitly in typeof. When copying this pattern to a new
		/// class, that argument must change too, or TypeName would report the copied class's
		/// attribute.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ReleaseNeedleGuideAdapterUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The key is lower-case "machineObject" while the property is PascalCase. The string is
		/// passed exactly as written, and the property name plays no part in it.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		/// <summary>
		/// Also keyed in lower camel case, "robotArm", in the same way as MachineObject above.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> RobotArm => new ParameterAccessor<MachineObjectReference>(this, "robotArm");

		#endregion
	}

	/// <remarks>
	/// Generated class for ReleaseObject model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ReleaseObject")]
	public class ReleaseObject : ActivityData
	{
		#region Operations
		internal ReleaseObject(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ReleaseObject()
		{
		}

		/// <summary>
		/// ReleaseObject declares no parameter properties. Beyond ActivityData it carries only its
		/// type and the attribute read here.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ReleaseObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ReleasePressure model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ReleasePressure")]
	public class ReleasePressure : ActivityData
	{
		#region Operations
		internal ReleasePressure(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ReleasePressure()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ReleasePressure).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// "Target" is its own key per class. Other classes in this file that use the same string
		/// still pass it on their own instance.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");

		/// <summary>
		/// A double-valued parameter. This class checks no range or unit and only supplies the key.
		/// </summary>
		public ParameterAccessor<double> ReleaseTime => new ParameterAccessor<double>(this, "ReleaseTime");

		#endregion
	}

	/// <remarks>
	/// Generated class for Reset model object
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "Reset")]
	public class Reset : ActivityData
	{
		#region Operations
		internal Reset(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public Reset()
		{
		}

		/// <summary>
		/// Reset has no parameter accessors, so TypeName and the type itself are all that set it
		/// apart from plain ActivityData.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(Reset).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
		#endregion
	}

	/// <remarks>
	/// Generated class for ResetAfterSample model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetAfterSample")]
	public class ResetAfterSample : ActivityData
	{
		#region Operations
		internal ResetAfterSample(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetAfterSample()
		{
		}

		/// <summary>
		/// Another parameterless activity, distinguished from Reset only by its class and attribute
		/// name.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetAfterSample).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetArmDependentObjects model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetArmDependentObjects")]
	public class ResetArmDependentObjects : ActivityData
	{
		#region Operations
		internal ResetArmDependentObjects(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetArmDependentObjects()
		{
		}

		/// <summary>
		/// This class differs from ResetArmIndependentObjects only in class and attribute name.
		/// Neither declares parameters, so code telling them apart has to go by type or TypeName.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetArmDependentObjects).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetArmIndependentObjects model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetArmIndependentObjects")]
	public class ResetArmIndependentObjects : ActivityData
	{
		#region Operations
		internal ResetArmIndependentObjects(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetArmIndependentObjects()
		{
		}

		/// <summary>
		/// The reflection here targets ResetArmIndependentObjects itself, so this class and
		/// ResetArmDependentObjects each report their own attribute.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetArmIndependentObjects).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetCentrifugationCycleCountUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetCentrifugationCycleCountUtility")]
	public class ResetCentrifugationCycleCountUtility : ActivityData
	{
		#region Operations
		internal ResetCentrifugationCycleCountUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetCentrifugationCycleCountUtility()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetCentrifugationCycleCountUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Option is a plain int, with no enum or range check in this class. Which values are
		/// meaningful is not decided here.
		/// </summary>
		public ParameterAccessor<int> Option => new ParameterAccessor<int>(this, "Option");

		/// <summary>
		/// Uses the same lower-case "machineObject" key as the other utility classes in this file.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetCentrifugeEmergencyShutdownUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetCentrifugeEmergencyShutdownUtility")]
	public class ResetCentrifugeEmergencyShutdownUtility : ActivityData
	{
		#region Operations
		internal ResetCentrifugeEmergencyShutdownUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetCentrifugeEmergencyShutdownUtility()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetCentrifugeEmergencyShutdownUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The only parameter of this class, keyed "machineObject" like the other utility
		/// activities.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetCouplingCountersUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetCouplingCountersUtility")]
	public class ResetCouplingCountersUtility : ActivityData
	{
		#region Operations
		internal ResetCouplingCountersUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetCouplingCountersUtility()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetCouplingCountersUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Each of the three bool couplings has a separate key. Setting one through its accessor is
		/// independent of the other two as far as this class goes.
		/// </summary>
		public ParameterAccessor<bool> ToolCoupling => new ParameterAccessor<bool>(this, "ToolCoupling");

		/// <summary>
		/// The key is the abbreviated string "NdlGuideCoupling", kept exactly as the property name
		/// spells it.
		/// </summary>
		public ParameterAccessor<bool> NdlGuideCoupling => new ParameterAccessor<bool>(this, "NdlGuideCoupling");

		/// <summary>
		/// The third coupling flag, keyed "PlungerCoupling".
		/// </summary>
		public ParameterAccessor<bool> PlungerCoupling => new ParameterAccessor<bool>(this, "PlungerCoupling");

		/// <summary>
		/// The machine object reference sits alongside the three flags under the lower-case
		/// "machineObject" key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetDeCapper model object
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetDeCapper")]
	public class ResetDeCapper : ActivityData
	{
		#region Operations
		internal ResetDeCapper(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetDeCapper()
		{
		}

		/// <summary>
		/// ResetDeCapper declares no parameters, and Metadata reads its attribute the same way as
		/// the other classes.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetDeCapper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
		#endregion
	}

	/// <remarks>
	/// Generated class for ResetDilutor model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetDilutor")]
	public class ResetDilutor : ActivityData
	{
		#region Operations
		internal ResetDilutor(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetDilutor()
		{
		}

		/// <summary>
		/// This is a parameterless activity, so only its type and TypeName identify it.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetDilutor).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetDrawersStateUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetDrawersStateUtility")]
	public class ResetDrawersStateUtility : ActivityData
	{
		#region Operations
		internal ResetDrawersStateUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetDrawersStateUtility()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetDrawersStateUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The only parameter is the lower-case "machineObject" key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetInvalidEeprom model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetInvalidEeprom")]
	public class ResetInvalidEeprom : ActivityData
	{
		#region Operations
		internal ResetInvalidEeprom(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetInvalidEeprom()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetInvalidEeprom).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Keyed "machineObject", matching the other utility-style activities.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetLcTool model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetLcTool")]
	public class ResetLcTool : ActivityData
	{
		#region Operations
		internal ResetLcTool(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetLcTool()
		{
		}

		/// <summary>
		/// ResetLcTool has no parameter accessors.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetLcTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetliquidClass model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetLiquidClass")]
	public class ResetLiquidClass : ActivityData
	{
		#region Operations
		internal ResetLiquidClass(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetLiquidClass()
		{
		}

		/// <summary>
		/// TypeName reads the string given in this class's ModelObject attribute line.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetLiquidClass).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetModules model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetModules")]
	public class ResetModules : ActivityData
	{
		#region Operations
		internal ResetModules(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetModules()
		{
		}

		/// <summary>
		/// ResetModules declares no parameters.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetModules).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetOcInjector model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetOcInjector")]
	public class ResetOcInjector : ActivityData
	{
		#region Operations
		internal ResetOcInjector(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetOcInjector()
		{
		}

		/// <summary>
		/// ResetOcInjector declares no parameters; its TypeName comes from its own attribute.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetOcInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetRobotArm model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetRobotArm")]
	public class ResetRobotArm : ActivityData
	{
		#region Operations
		internal ResetRobotArm(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetRobotArm()
		{
		}

		/// <summary>
		/// ResetRobotArm declares no parameters.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetRobotArm).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetStack model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetStack")]
	public class ResetStack : ActivityData
	{
		#region Operations
		internal ResetStack(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetStack()
		{
		}

		/// <summary>
		/// ResetStack declares no parameters.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetStack).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetSyringe model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetSyringe")]
	public class ResetSyringe : ActivityData
	{
		#region Operations
		internal ResetSyringe(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetSyringe()
		{
		}

		/// <summary>
		/// ResetSyringe declares no parameters.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetTemperatureControl model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetTemperatureControl")]
	public class ResetTemperatureControl : ActivityData
	{
		#region Operations
		internal ResetTemperatureControl(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetTemperatureControl()
		{
		}

		/// <summary>
		/// ResetTemperatureControl declares no parameters.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetTemperatureControl).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetToFactoryTemperatureCalibration model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetToFactoryTemperatureCalibration")]
	public class ResetToFactoryTemperatureCalibration : ActivityData
	{
		#region Operations
		internal ResetToFactoryTemperatureCalibration(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetToFactoryTemperatureCalibration()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetToFactoryTemperatureCalibration).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Keyed "Target", while the Utility variant below keys its machine object as
		/// "machineObject". The two classes do not share a key name.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetToFactoryTemperatureCalibrationUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetToFactoryTemperatureCalibrationUtility")]
	public class ResetToFactoryTemperatureCalibrationUtility : ActivityData
	{
		#region Operations
		internal ResetToFactoryTemperatureCalibrationUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetToFactoryTemperatureCalibrationUtility()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetToFactoryTemperatureCalibrationUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The key differs from the "Target" key used by ResetToFactoryTemperatureCalibration
		/// above, although both are typed MachineObjectReference.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetValveDriveCounterUtility model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetValveDriveCounterUtility")]
	public class ResetValveDriveCounterUtility : ActivityData
	{
		#region Operations
		internal ResetValveDriveCounterUtility(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetValveDriveCounterUtility()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetValveDriveCounterUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The only parameter, under the lower-case "machineObject" key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResetVolatileObjects model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResetVolatileObjects")]
	public class ResetVolatileObjects : ActivityData
	{
		#region Operations
		internal ResetVolatileObjects(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResetVolatileObjects()
		{
		}

		/// <summary>
		/// ResetVolatileObjects declares no parameters.
		/// </summary>
		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResetVolatileObjects).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for ResumeAgitator model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResumeAgitator")]
	public class ResumeAgitator : ActivityData
	{
		#region Operations
		internal ResumeAgitator(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResumeAgitator()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResumeAgitator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The key is "Agitator", while ResumeRotator uses "Target" and ResumeStirrer uses
		/// "Stirrer". Similar resume activities do not share one key name.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Agitator => new ParameterAccessor<MachineObjectReference>(this, "Agitator");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResumeRotator model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResumeRotator")]
	public class ResumeRotator : ActivityData
	{
		#region Operations
		internal ResumeRotator(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResumeRotator()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResumeRotator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Keyed "Target" rather than after the device, unlike ResumeAgitator and ResumeStirrer.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");

		#endregion
	}

	/// <remarks>
	/// Generated class for ResumeStirrer model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ResumeStirrer")]
	public class ResumeStirrer : ActivityData
	{
		#region Operations
		internal ResumeStirrer(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ResumeStirrer()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ResumeStirrer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// The only parameter, keyed "Stirrer".
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Stirrer => new ParameterAccessor<MachineObjectReference>(this, "Stirrer");

		#endregion
	}

	/// <remarks>
	/// Generated class for RetractNeedleGuide model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "RetractNeedleGuide")]
	public class RetractNeedleGuide : ActivityData
	{
		#region Operations
		internal RetractNeedleGuide(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public RetractNeedleGuide()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(RetractNeedleGuide).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// A double-valued parameter with no check in this class. Zero or negative values are not
		/// rejected here.
		/// </summary>
		public ParameterAccessor<double> Distance => new ParameterAccessor<double>(this, "Distance");

		#endregion
	}

	/// <remarks>
	/// Generated class for RetractNeedleGuideAboveTeachTarget model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "RetractNeedleGuideAboveTeachTarget")]
	public class RetractNeedleGuideAboveTeachTarget : ActivityData
	{
		#region Operations
		internal RetractNeedleGuideAboveTeachTarget(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public RetractNeedleGuideAboveTeachTarget()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(RetractNeedleGuideAboveTeachTarget).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Target and Distance are independent keys. RetractNeedleGuide above has only Distance, so
		/// its instances do not reach a Target through their own class.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");

		/// <summary>
		/// The same "Distance" key string as in RetractNeedleGuide, but bound to this instance.
		/// </summary>
		public ParameterAccessor<double> Distance => new ParameterAccessor<double>(this, "Distance");
		#endregion
	}

	/// <remarks>
	/// Generated class for ReturnTip model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "ReturnTip")]
	public class ReturnTip : ActivityData
	{
		#region Operations
		internal ReturnTip(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public ReturnTip()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(ReturnTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// Marked Obsolete, so any use compiles with a warning. Reading it still builds an accessor
		/// for the "DropForce" key.
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> DropForce => new ParameterAccessor<double>(this, "DropForce");

		/// <summary>
		/// This is a key separate from "DropForce", and nothing here links the two values.
		/// </summary>
		public ParameterAccessor<double> StripForce => new ParameterAccessor<double>(this, "StripForce");

		/// <summary>
		/// A bool flag with its own key. This class sets no default for it.
		/// </summary>
		public ParameterAccessor<bool> EmptyTipInWaste => new ParameterAccessor<bool>(this, "EmptyTipInWaste");

		/// <summary>
		/// Another independent bool key. This class does not check how it combines with
		/// EmptyTipInWaste.
		/// </summary>
		public ParameterAccessor<bool> DropInAir => new ParameterAccessor<bool>(this, "DropInAir");

		#endregion
	}

	/// <remarks>
	/// Generated class for RightArmSetupReferencePosition model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "RightArmSetupReferencePosition")]
	public class RightArmSetupReferencePosition : ActivityData
	{
		#region Operations
		internal RightArmSetupReferencePosition(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public RightArmSetupReferencePosition()
		{
		}

		public static string TypeName => Metadata.Name;

		/// <summary>
		/// RightArmSetupReferencePosition declares no parameters, so only its type and TypeName
		/// identify it.
		/// </summary>
		private static ModelObjectAttribute Metadata => (typeof(RightArmSetupReferencePosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		#endregion
	}

	/// <remarks>
	/// Generated class for RinseWashLiner model object.
	/// </remarks>
	[ModelObject(ModelObjectType.Activity, "RinseWashLiner")]
	public class RinseWashLiner : ActivityData
	{
		#region Operations
		internal RinseWashLiner(ActivityData dataObject)
			: base(dataObject)
		{
		}

		public RinseWashLiner()
		{
		}

		public static string TypeName => Metadata.Name;

		private static ModelObjectAttribute Metadata => (typeof(RinseWashLiner).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);

		/// <summary>
		/// "Target" is typed MachineObjectReference, as in the other classes that use this key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");

		/// <summary>
		/// An int count with no bound enforced in this class, so any int reaches the accessor's
		/// caller unchecked.
		/// </summary>
		public ParameterAccessor<int> Cycles => new ParameterAccessor<int>(this, "Cycles");

		#endregion
	}
}
