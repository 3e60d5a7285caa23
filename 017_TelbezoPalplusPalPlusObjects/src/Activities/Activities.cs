namespace Telbezo.Palplus.PalPlusObjects.Activities
{
	using System;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.PalPlusApi;
	
	/// <summary>
	/// GST Set/Release activity for high flow GST Magnet Adapter(s) with four linear stages
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "GSTSetReleaseObject")]
	public class GSTSetReleaseObject : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the GSTSetReleaseObject class.
		/// </summary>
		internal GSTSetReleaseObject(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the GSTSetReleaseObject class.
		/// </summary>
		public GSTSetReleaseObject()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				// The name comes from the ModelObject attribute, not from the class name, so
				// renaming the class leaves the registered activity name ("GSTSetReleaseObject")
				// unchanged. Changing the attribute string changes the name under which stored
				// recipes find this activity. Because the property is static and marked new, it
				// hides the base TypeName only when called through this type, never through an
				// ActivityData reference.
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// GetCustomAttributes runs again on every access, so TypeName pays a reflection
				// lookup each call. Index [0] throws IndexOutOfRangeException if the ModelObject
				// attribute is ever removed from this class. With inherit set to false, only the
				// attribute declared directly on GSTSetReleaseObject counts.
				return (typeof(GSTSetReleaseObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to reset the magnet move counter before activity
		/// </summary>
		public ParameterAccessor<bool> Reset
		{
			get
			{
				// Each get builds a fresh accessor bound to this instance under the key "Reset".
				// The key string, not the property name, is what ties the value to stored
				// parameters, so it must stay exactly as written.
				return new ParameterAccessor<bool>(this, "Reset");
			}
		}
		
		/// <summary>
		/// Gets or sets the retract distance after activity
		/// </summary>
		public ParameterAccessor<double> RetractDistanceAfter
		{
			get
			{
				// The key "RetractDistanceAfter" must match the stored parameter name character
				// for character. Renaming the property alone does not change it.
				return new ParameterAccessor<double>(this, "RetractDistanceAfter");
			}
		}
		
		/// <summary>
		/// Gets or sets the magnet delay time for magnet setting or releasing(unit: msec)
		/// </summary>
		public ParameterAccessor<double> MagnetDelay
		{
			get
			{
				// This delay is in milliseconds, while the injection activities below take their
				// delays in seconds. For example, 500 here is half a second, but PreDelay = 500
				// there would be over eight minutes.
				return new ParameterAccessor<double>(this, "MagnetDelay");
			}
		}
	}
	
	/// <summary>
	/// Switches a desired mVAP II valve to desired state.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "GSTSwitchmVAPIIValve")]
	public class GSTSwitchmVAPIIValve : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the GSTSwitchmVAPIIValve class.
		/// </summary>
		internal GSTSwitchmVAPIIValve(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the GSTSwitchmVAPIIValve class.
		/// </summary>
		public GSTSwitchmVAPIIValve()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// As in every class below, index [0] requires the ModelObject attribute declared
				// directly on this type. Without it the lookup throws instead of returning null.
				return (typeof(GSTSwitchmVAPIIValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the device to switch
		/// (e.g. 'GSTMagnetAdapter.BottomSampler.mVAPIIValve', 'GSTMagnetAdapterWithKeepAssembly.BottomSampler1.BottomSampler2.mVAPIIValve')
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// The target is a dotted path through the machine tree down to the valve, as in
				// the summary examples. The path depth differs between adapter variants, so a
				// reference valid for one assembly does not resolve on the other.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
		
		/// <summary>
		/// Gets or sets the state of valve1 on the mVAP II valve:
		/// (0:OFF/1:ON)
		/// </summary>
		public ParameterAccessor<bool> Valve1State
		{
			get
			{
				// The summary describes this as 0/1, but the stored value is a bool: true means ON
				// and false means OFF. The five keys that follow use the same pattern,
				// "Valve1State" through "Valve6State", and must keep their numbering so each one
				// maps to its physical valve.
				return new ParameterAccessor<bool>(this, "Valve1State");
			}
		}
		
		/// <summary>
		/// Gets or sets the state of valve2 on the mVAP II valve:
		/// (0:OFF/1:ON)
		/// </summary>
		public ParameterAccessor<bool> Valve2State
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Valve2State");
			}
		}
		
		/// <summary>
		/// Gets or sets the state of valve3 on the mVAP II valve:
		/// (0:OFF/1:ON)
		/// </summary>
		public ParameterAccessor<bool> Valve3State
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Valve3State");
			}
		}
		
		/// <summary>
		/// Gets or sets the state of valve4 on the mVAP II valve:
		/// (0:OFF/1:ON)
		/// </summary>
		public ParameterAccessor<bool> Valve4State
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Valve4State");
			}
		}
		
		/// <summary>
		/// Gets or sets the state of valve5 on the mVAP II valve:
		/// (0:OFF/1:ON)
		/// </summary>
		public ParameterAccessor<bool> Valve5State
		{
			get
			{
				// Valve5State and Valve6State are independent of the others. Setting one does not
				// change the stored state of any other valve key.
				return new ParameterAccessor<bool>(this, "Valve5State");
			}
		}
		
		/// <summary>
		/// Gets or sets the state of valve6 on the mVAP II valve:
		/// (0:OFF/1:ON)
		/// </summary>
		public ParameterAccessor<bool> Valve6State
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Valve6State");
			}
		}
	}
	
	/// <summary>
	/// Homes a stepper motor to its assigned origin using feedback axes.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeAxisUtility")]
	public class HomeAxisUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeAxisUtility class.
		/// </summary>
		internal HomeAxisUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeAxisUtility class.
		/// </summary>
		public HomeAxisUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Index [0] throws if the attribute is missing from this exact type, because
				// inherited attributes are excluded.
				return (typeof(HomeAxisUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the Machine Object
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// The key is "machineObject" with a lowercase first letter, while the property is
				// named MachineObject. All the *Utility activities use this lowercase key, whereas
				// the non-utility ones use "Target". Changing the case would point the accessor at
				// a different, empty parameter.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Reset the HomeCartridgeFeeder to it's origin.  If the hardware does not have an origin, the I/O axis will be reset.  The IO axis guards for problematic sensor conditions.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeCartridgeFeeder")]
	public class HomeCartridgeFeeder : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeCartridgeFeeder class.
		/// </summary>
		internal HomeCartridgeFeeder(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeCartridgeFeeder class.
		/// </summary>
		public HomeCartridgeFeeder()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeCartridgeFeeder).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the Loader2 component
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// This activity stores its device under "Target", unlike the utility variants,
				// which use "machineObject". Recipes written for one family cannot be read through
				// the other's key.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Reset a Centrifuge to it's origin. The centrifuge's theta-Z axis is driven until it activates the Reference Point Sensor in the Centrifuge Headstage.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeCentrifuge")]
	public class HomeCentrifuge : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeCentrifuge class.
		/// </summary>
		internal HomeCentrifuge(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeCentrifuge class.
		/// </summary>
		public HomeCentrifuge()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeCentrifuge).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the target
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// "Target" names the centrifuge whose theta-Z axis is driven until the reference
				// point sensor trips.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified Centrifuge.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeCentrifugeUtility")]
	public class HomeCentrifugeUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeCentrifugeUtility class.
		/// </summary>
		internal HomeCentrifugeUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeCentrifugeUtility class.
		/// </summary>
		public HomeCentrifugeUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeCentrifugeUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the centrifuge
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// The lowercase "machineObject" key matches the other utility activities and must
				// stay that way for existing recipes to load.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Reset the DeCapper to it's origin.  If the hardware does not have an origin, the I/O axis will be reset.  The IO axis guards for problematic sensor conditions.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeDeCapper")]
	public class HomeDeCapper : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeDeCapper class.
		/// </summary>
		internal HomeDeCapper(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeDeCapper class.
		/// </summary>
		public HomeDeCapper()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeDeCapper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the Loader2 component
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// "Target" is the key shared with the other non-utility homing activities.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified DeCapper.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeDeCapperUtility")]
	public class HomeDeCapperUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeDeCapperUtility class.
		/// </summary>
		internal HomeDeCapperUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeDeCapperUtility class.
		/// </summary>
		public HomeDeCapperUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeDeCapperUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the target
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// The key keeps its lowercase spelling even though the property is capitalised.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified dilutor plunger
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeDilutorPlunger")]
	public class HomeDilutorPlunger : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeDilutorPlunger class.
		/// </summary>
		internal HomeDilutorPlunger(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeDilutorPlunger class.
		/// </summary>
		public HomeDilutorPlunger()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeDilutorPlunger).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the machine object
		/// (e.g, VirtualPal_4.Dilutor)
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// This takes a reference path such as the one in the summary, not a plain name.
				// The key is the lowercase "machineObject".
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified drive.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeDrive")]
	public class HomeDrive : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeDrive class.
		/// </summary>
		internal HomeDrive(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeDrive class.
		/// </summary>
		public HomeDrive()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the drive object to home.
		/// (e.g. System.Drive)
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// The drive is addressed by its reference path under the key "Target".
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to tolerate moving distance from the completion of drive homing to the stop of the IDX switch turning ON if IDX cannot be detected.
		/// If OFF, immediately stops pulse output upon completion of homing even if the IDX switch is not ON.
		/// 
		/// 
		/// </summary>
		public ParameterAccessor<bool> IdxToEdgeTolerance
		{
			get
			{
				// When false, pulse output stops as soon as homing completes, even if the IDX
				// switch is not ON. When true, the drive may travel on until the IDX switch turns
				// ON. The same key and meaning appear on the NeedleGuide and the X, Y and Z axis
				// activities.
				return new ParameterAccessor<bool>(this, "IdxToEdgeTolerance");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified Drive And Resets Reference Point Sensor.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeDriveAndResetReferencePointUtility")]
	public class HomeDriveAndResetReferencePointUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeDriveAndResetReferencePointUtility class.
		/// </summary>
		internal HomeDriveAndResetReferencePointUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeDriveAndResetReferencePointUtility class.
		/// </summary>
		public HomeDriveAndResetReferencePointUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeDriveAndResetReferencePointUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the drive machine object
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// The lowercase key "machineObject" is shared by every utility homing activity.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Reset the MixerDrive to it's origin.  If the hardware does not have an origin, the I/O axis will be reset.  The IO axis guards for problematic sensor conditions.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeMixerDrive")]
	public class HomeMixerDrive : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeMixerDrive class.
		/// </summary>
		internal HomeMixerDrive(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeMixerDrive class.
		/// </summary>
		public HomeMixerDrive()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeMixerDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the target
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// "Target" is the key used by the non-utility activities.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified Module.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeModule")]
	public class HomeModule : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeModule class.
		/// </summary>
		internal HomeModule(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeModule class.
		/// </summary>
		public HomeModule()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeModule).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the target
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// HomeModule and HomeModuleUtility carry the same summary, but they store their
				// device under different keys ("Target" and "machineObject"), so their parameters
				// are not interchangeable.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified Module.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeModuleUtility")]
	public class HomeModuleUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeModuleUtility class.
		/// </summary>
		internal HomeModuleUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeModuleUtility class.
		/// </summary>
		public HomeModuleUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeModuleUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the Module
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// The lowercase key "machineObject" must not be changed to match the property
				// name.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Homes a NeedleGuide.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeNeedleGuide")]
	public class HomeNeedleGuide : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeNeedleGuide class.
		/// </summary>
		internal HomeNeedleGuide(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeNeedleGuide class.
		/// </summary>
		public HomeNeedleGuide()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeNeedleGuide).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to tolerate moving distance from the completion of NeedleGuide homing to the stop of the IDX switch turning ON if IDX cannot be detected.
		/// If set to false, immediately stop pulse output upon completion of homing even if the IDX switch is not ON.
		/// 
		/// </summary>
		public ParameterAccessor<bool> IdxToEdgeTolerance
		{
			get
			{
				// This activity carries only the tolerance flag and no target parameter, so which
				// needle guide it acts on is not set through this class.
				return new ParameterAccessor<bool>(this, "IdxToEdgeTolerance");
			}
		}
	}
	
	/// <summary>
	/// Homes a Plunger.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomePlunger")]
	public class HomePlunger : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomePlunger class.
		/// </summary>
		internal HomePlunger(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomePlunger class.
		/// </summary>
		public HomePlunger()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// HomePlunger exposes no parameters at all. TypeName is its only member beyond the
				// constructors.
				return (typeof(HomePlunger).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
	}
	
	/// <summary>
	/// Homes a robot arm.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeRobotArm")]
	public class HomeRobotArm : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeRobotArm class.
		/// </summary>
		internal HomeRobotArm(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeRobotArm class.
		/// </summary>
		public HomeRobotArm()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// HomeRobotArm likewise exposes no parameters. The arm it homes is not selected
				// through this class, whereas HomeRobotArmUtility takes an explicit machineObject.
				return (typeof(HomeRobotArm).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
	}
	
	/// <summary>
	/// Homes a specified robot arm mechanism.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeRobotArmUtility")]
	public class HomeRobotArmUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeRobotArmUtility class.
		/// </summary>
		internal HomeRobotArmUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeRobotArmUtility class.
		/// </summary>
		public HomeRobotArmUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeRobotArmUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the machine object
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// "machineObject" with a lowercase first letter is the key, as in the other
				// utility activities.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Homes a stepper motor.
	/// This activity is valid only when the import function of PAL3 4.9.0.4 or higher is specified in PALVerification.exe.Not applicable for two or more stepper motors in a syringe pump in the PAL3 system.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeStepper")]
	public class HomeStepper : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeStepper class.
		/// </summary>
		internal HomeStepper(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeStepper class.
		/// </summary>
		public HomeStepper()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeStepper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the stepper to home.
		/// 
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// This is the stepper reference under the "Target" key. The summary restricts the
				// activity to single stepper motors, not syringe pumps with two or more steppers.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
		
		/// <summary>
		/// Gets or sets the homing direction.
		/// 
		/// </summary>
		public ParameterAccessor<int> Direction
		{
			get
			{
				// The homing direction is stored as a plain int. This class neither defines nor
				// checks which integer values are accepted.
				return new ParameterAccessor<int>(this, "Direction");
			}
		}
		
		/// <summary>
		/// Gets or sets the homing velocity.
		/// 
		/// </summary>
		public ParameterAccessor<double> Velocity
		{
			get
			{
				// Velocity is stored as a double, and no range is enforced here. The accessor
				// passes through whatever value is set.
				return new ParameterAccessor<double>(this, "Velocity");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified StepperAxis to the origin position.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeStepperAxis")]
	public class HomeStepperAxis : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeStepperAxis class.
		/// </summary>
		internal HomeStepperAxis(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeStepperAxis class.
		/// </summary>
		public HomeStepperAxis()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeStepperAxis).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the target
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// HomeStepperAxis uses "Target" while HomeStepperAxisUtility uses "machineObject",
				// even though both home a stepper axis.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Homes a specified StepperAxis.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeStepperAxisUtility")]
	public class HomeStepperAxisUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeStepperAxisUtility class.
		/// </summary>
		internal HomeStepperAxisUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeStepperAxisUtility class.
		/// </summary>
		public HomeStepperAxisUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeStepperAxisUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the machine object
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// The lowercase key must stay as it is so stored utility recipes still resolve.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Homes a ValveDrive.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeValveDrive")]
	public class HomeValveDrive : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeValveDrive class.
		/// </summary>
		internal HomeValveDrive(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeValveDrive class.
		/// </summary>
		public HomeValveDrive()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeValveDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the target
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// "Target" is the key for the ValveDrive reference.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
	
	/// <summary>
	/// Homes a ValveDrive.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeValveDriveUtility")]
	public class HomeValveDriveUtility : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeValveDriveUtility class.
		/// </summary>
		internal HomeValveDriveUtility(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeValveDriveUtility class.
		/// </summary>
		public HomeValveDriveUtility()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeValveDriveUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the machine object
		/// </summary>
		public ParameterAccessor<MachineObjectReference> MachineObject
		{
			get
			{
				// HomeValveDriveUtility shares its summary with HomeValveDrive but stores its
				// reference under "machineObject" instead.
				return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
			}
		}
	}
	
	/// <summary>
	/// Homes the X axis of a tray.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeXAxis")]
	public class HomeXAxis : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeXAxis class.
		/// </summary>
		internal HomeXAxis(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeXAxis class.
		/// </summary>
		public HomeXAxis()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeXAxis).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the X axis move position after X axis homing
		/// </summary>
		public ParameterAccessor<double> HomePosition
		{
			get
			{
				// This is the position the X axis moves to after homing finishes, not the home
				// reference itself. No range check is applied here.
				return new ParameterAccessor<double>(this, "HomePosition");
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to tolerate moving distance from the completion of HomeX to the stop of the IDX switch turning ON if IDX cannot be detected.
		/// If set to OFF, immediately stop pulse output upon completion of homing even if the IDX switch is not ON.
		/// 
		/// </summary>
		public ParameterAccessor<bool> IdxToEdgeTolerance
		{
			get
			{
				// This has the same semantics as the drive tolerance flag: false stops pulse
				// output at homing completion regardless of the IDX switch.
				return new ParameterAccessor<bool>(this, "IdxToEdgeTolerance");
			}
		}
	}
	
	/// <summary>
	/// Homes the Y axis of a tray.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeYAxis")]
	public class HomeYAxis : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeYAxis class.
		/// </summary>
		internal HomeYAxis(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeYAxis class.
		/// </summary>
		public HomeYAxis()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeYAxis).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to tolerate moving distance from the completion of Home Y to the stop of the IDX switch turning ON if IDX cannot be detected.
		/// If set to OFF, immediately stop pulse output upon completion of homing even if the IDX switch is not ON.
		/// 
		/// </summary>
		public ParameterAccessor<bool> IdxToEdgeTolerance
		{
			get
			{
				// This is the same IDX tolerance rule applied to the Y axis homing.
				return new ParameterAccessor<bool>(this, "IdxToEdgeTolerance");
			}
		}
	}
	
	/// <summary>
	/// Homes the Z axis of a tray.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "HomeZAxis")]
	public class HomeZAxis : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the HomeZAxis class.
		/// </summary>
		internal HomeZAxis(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HomeZAxis class.
		/// </summary>
		public HomeZAxis()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(HomeZAxis).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to tolerate moving distance from the completion of Home Z to the stop of the IDX switch turning ON if IDX cannot be detected.
		/// If set to OFF, immediately stop pulse output upon completion of homing even if the IDX switch is not ON.
		/// 
		/// </summary>
		public ParameterAccessor<bool> IdxToEdgeTolerance
		{
			get
			{
				// This is the same IDX tolerance rule applied to the Z axis homing.
				return new ParameterAccessor<bool>(this, "IdxToEdgeTolerance");
			}
		}
	}
	
	/// <summary>
	/// Initializes a Magnet Adapter Station assuming the tray relative magnet adapter is at magnet target position.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "InitMagnetAdapterStation")]
	public class InitMagnetAdapterStation : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the InitMagnetAdapterStation class.
		/// </summary>
		internal InitMagnetAdapterStation(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the InitMagnetAdapterStation class.
		/// </summary>
		public InitMagnetAdapterStation()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// InitMagnetAdapterStation has no parameters. Its summary assumes the adapter
				// already sits at the magnet target position when it runs.
				return (typeof(InitMagnetAdapterStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
	}
	
	/// <summary>
	/// Sample injection by GC/MS
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "InjectSampleGC")]
	public class InjectSampleGC : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the InjectSampleGC class.
		/// </summary>
		internal InjectSampleGC(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the InjectSampleGC class.
		/// </summary>
		public InjectSampleGC()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(InjectSampleGC).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the relevant Syringe Pump
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Injector
		{
			get
			{
				// The syringe pump is referenced under the key "Injector". The LC variant uses
				// "Target" for the same role, so the two activities' keys differ.
				return new ParameterAccessor<MachineObjectReference>(this, "Injector");
			}
		}
		
		/// <summary>
		/// Gets or sets relevant Injection Signal Start (not required when Injected Signal Mode is set to External)
		/// </summary>
		public ParameterAccessor<MachineObjectReference> InjectedSignal
		{
			get
			{
				// This reference is not needed when InjectedSignalMode is 3 (External), according
				// to the mode list below.
				return new ParameterAccessor<MachineObjectReference>(this, "InjectedSignal");
			}
		}
		
		/// <summary>
		/// Gets or sets Needle penetration depth when insert the needle into a vial (ordinary needle: 50.0, single intake needle: 68.0) [mm]
		/// </summary>
		public ParameterAccessor<double> PenetrationDepth
		{
			get
			{
				// The depth is in millimetres. The summary names 50.0 for an ordinary needle and
				// 68.0 for a single intake needle, so the value depends on the fitted needle type.
				return new ParameterAccessor<double>(this, "PenetrationDepth");
			}
		}
		
		/// <summary>
		/// Gets or sets Needle penetration speed: 200mm/s [mm/s]
		/// </summary>
		public ParameterAccessor<double> PenetrationSpeed
		{
			get
			{
				// The speed is in mm/s, with 200 given as the usual value.
				return new ParameterAccessor<double>(this, "PenetrationSpeed");
			}
		}
		
		/// <summary>
		/// Gets or sets The sample volume to be injected [uL]
		/// </summary>
		public ParameterAccessor<double> Volume
		{
			get
			{
				// The volume is in microlitres. Note that FlowRate in this GC activity is in mm/s
				// of plunger travel, not volume per second.
				return new ParameterAccessor<double>(this, "Volume");
			}
		}
		
		/// <summary>
		/// Gets or sets Suction and discharge flow rate, 80.0mm/s(Full stroke 3sec) [mm/s]
		/// </summary>
		public ParameterAccessor<double> FlowRate
		{
			get
			{
				// This rate is in mm/s. At 80.0 mm/s a full stroke takes 3 s, which implies a
				// stroke of about 240 mm. The LC activity expresses its FlowRate in μL/s instead,
				// so values cannot be copied between the two.
				return new ParameterAccessor<double>(this, "FlowRate");
			}
		}
		
		/// <summary>
		/// Gets or sets Delay time from start to syringe movement [sec]
		/// </summary>
		public ParameterAccessor<double> PreDelay
		{
			get
			{
				// The delay is in seconds, unlike MagnetDelay, which is in milliseconds.
				return new ParameterAccessor<double>(this, "PreDelay");
			}
		}
		
		/// <summary>
		/// Gets or sets PostINJ Delay for timing adjustment before syringe retract [sec]
		/// </summary>
		public ParameterAccessor<double> PostDelay
		{
			get
			{
				// This delay is also in seconds and is applied before the syringe retracts.
				return new ParameterAccessor<double>(this, "PostDelay");
			}
		}
		
		/// <summary>
		/// Gets or sets Wait time from start to end of sample injection [sec]
		/// </summary>
		public ParameterAccessor<double> WaitTime
		{
			get
			{
				// This wait is in seconds and covers the span from start to end of the injection.
				return new ParameterAccessor<double>(this, "WaitTime");
			}
		}
		
		/// <summary>
		/// Gets or sets Timer tolerance at restart of Injected Signal [sec]
		/// </summary>
		public ParameterAccessor<double> TimerTolerance
		{
			get
			{
				// The tolerance is in seconds and applies when the injected signal restarts.
				return new ParameterAccessor<double>(this, "TimerTolerance");
			}
		}
		
		/// <summary>
		/// Gets or sets Consecutive Injection Timer (0...9), Value of 10 or greater means a consecutive injection is not executed
		/// </summary>
		public ParameterAccessor<int> Timer
		{
			get
			{
				// The valid timer slots are 0 to 9. Any value of 10 or more disables consecutive
				// injection rather than being rejected, and no check is made here.
				return new ParameterAccessor<int>(this, "Timer");
			}
		}
		
		/// <summary>
		/// Gets or sets Wait Timer Across the Signal (0...9), Value of 10 or greater means a signal is not restarted
		/// </summary>
		public ParameterAccessor<int> WaitTimer
		{
			get
			{
				// The slots are 0 to 9, as with Timer. A value of 10 or more means the signal is
				// not restarted.
				return new ParameterAccessor<int>(this, "WaitTimer");
			}
		}
		
		/// <summary>
		/// Gets or sets Injection Signal Mode(0: Single GC/MS use item, 1:Single easyPAL GC/MS use item, 2: Single GC/MS use item timing Through once Easy PAL is executed, 3: External , 4: Dual GC/MS or IRMS use item )
		/// </summary>
		public ParameterAccessor<int> InjectedSignalMode
		{
			get
			{
				// The modes are 0 to 4, and mode 3 (External) makes InjectedSignal unnecessary.
				// Other integers are not rejected by this accessor.
				return new ParameterAccessor<int>(this, "InjectedSignalMode");
			}
		}
	}
	
	/// <summary>
	/// Sample injection by LC
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "InjectSampleLC")]
	public class InjectSampleLC : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the InjectSampleLC class.
		/// </summary>
		internal InjectSampleLC(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the InjectSampleLC class.
		/// </summary>
		public InjectSampleLC()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(InjectSampleLC).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the relevant Syringe Pump
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// The syringe pump is stored under "Target" here but under "Injector" in
				// InjectSampleGC.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
		
		/// <summary>
		/// Gets or sets Relevant Injection Signal Start No. 1 port
		/// </summary>
		public ParameterAccessor<MachineObjectReference> InjectedSignal1
		{
			get
			{
				// This is the signal reference for start port No. 1. Port No. 2 is stored
				// separately under "InjectedSignal2".
				return new ParameterAccessor<MachineObjectReference>(this, "InjectedSignal1");
			}
		}
		
		/// <summary>
		/// Gets or sets Relevant Injection Signal Start No. 2 port
		/// </summary>
		public ParameterAccessor<MachineObjectReference> InjectedSignal2
		{
			get
			{
				return new ParameterAccessor<MachineObjectReference>(this, "InjectedSignal2");
			}
		}
		
		/// <summary>
		/// Gets or sets Sample volume to be injected[μL] 
		/// Upper Limit Value for Syringe for PRELOAD 150μL:  150.0 - 48.7 = 101.3
		/// Upper Limit Value for Syringe for PRELOAD 100μL: 100.0 - 32.5 = 67.5
		/// </summary>
		public ParameterAccessor<double> Volume
		{
			get
			{
				// The upper limit is the syringe size minus a preload allowance. For example, for
				// 150 μL it is 150.0 - 48.7 = 101.3 μL, and for 100 μL it is 100.0 - 32.5 = 67.5
				// μL. No limit is enforced in this class.
				return new ParameterAccessor<double>(this, "Volume");
			}
		}
		
		/// <summary>
		/// Gets or sets Suction/exhaust speed [μL/sec] (upper limit value: 190Syringe Volume)
		/// </summary>
		public ParameterAccessor<double> FlowRate
		{
			get
			{
				// This rate is in μL/s, unlike the GC FlowRate, which is in mm/s.
				return new ParameterAccessor<double>(this, "FlowRate");
			}
		}
		
		/// <summary>
		/// Gets or sets Pre-injection time from the start to the operation of syringe[ sec ]
		/// </summary>
		public ParameterAccessor<double> PreDelay
		{
			get
			{
				// The delay is in seconds and measured from the start until the syringe begins to
				// move.
				return new ParameterAccessor<double>(this, "PreDelay");
			}
		}
		
		/// <summary>
		/// Gets or sets Post-injection time from the end of operation of syringe[ sec ]
		/// </summary>
		public ParameterAccessor<double> PostDelay
		{
			get
			{
				// The delay is in seconds and measured from the end of the syringe operation.
				return new ParameterAccessor<double>(this, "PostDelay");
			}
		}
		
		/// <summary>
		/// Gets or sets Consecutive Injection Timer (0...9), Value of 10 or greater means a consecutive injection is not executed
		/// </summary>
		public ParameterAccessor<int> Timer
		{
			get
			{
				// The slots are 0 to 9, and a value of 10 or more skips consecutive injection.
				return new ParameterAccessor<int>(this, "Timer");
			}
		}
		
		/// <summary>
		/// Gets or sets Wait Timer Across the Signal (0...9), Value of 10 or greater means a signal is not restarted
		/// </summary>
		public ParameterAccessor<int> WaitTimer
		{
			get
			{
				// The slots are 0 to 9, and a value of 10 or more means the signal is not
				// restarted.
				return new ParameterAccessor<int>(this, "WaitTimer");
			}
		}
		
		/// <summary>
		/// Gets or sets Post-injection time from the end of operation of syringe[ sec ]
		/// </summary>
		public ParameterAccessor<double> WaitTime
		{
			get
			{
				// The key "WaitTime" is stored independently of "PostDelay", even though both are
				// described the same way.
				return new ParameterAccessor<double>(this, "WaitTime");
			}
		}
		
		/// <summary>
		/// Gets or sets Signal restart timer tolerance[ sec ]
		/// </summary>
		public ParameterAccessor<double> TimerTolerance
		{
			get
			{
				// The tolerance is in seconds and applies on signal restart.
				return new ParameterAccessor<double>(this, "TimerTolerance");
			}
		}
	}
	
	/// <summary>
	/// Determines whether a specified stepper is moving.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "IsStepperMoving")]
	public class IsStepperMoving : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the IsStepperMoving class.
		/// </summary>
		internal IsStepperMoving(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the IsStepperMoving class.
		/// </summary>
		public IsStepperMoving()
		{
		}
		
		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static new string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}
		
		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(IsStepperMoving).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}
		
		/// <summary>
		/// Gets or sets the stepper
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Target
		{
			get
			{
				// The stepper to query is referenced under "Target". This class only holds the
				// parameter; the moving/not-moving result is not stored here.
				return new ParameterAccessor<MachineObjectReference>(this, "Target");
			}
		}
	}
}
