using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.Integration.Driver.Activities
{
	/// <summary>
	/// Data structure of KNBMeasure
	/// </summary>
	[DriverModelObject(DriverModelObjectType.Activity, "KNBMeasure")]
	public class KNBMeasure : Activity
	{
		/// <summary>
		/// KNBMeasure
		/// </summary>
		public KNBMeasure(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
		{
		}

		/// <summary>
		/// KNBMeasure
		/// </summary>
		internal KNBMeasure(ActivityData dataObject) : base(dataObject)
		{
		}

		/// <summary>
		/// KNBMeasure
		/// </summary>
		public KNBMeasure()
		{
		}

		/// <summary>
		/// [ReadOnly] TypeName of type 'KNBMeasure'
		/// </summary>
		public static string TypeName
		{
			// Must equal the name in the DriverModelObject attribute on this class.
			get { return "KNBMeasure"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] throws if the attribute is removed from the class, so the attribute
				// must stay.
				return ((DriverModelObjectAttribute[])typeof(KNBMeasure).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0];
			}
		}

		/// <summary>
		/// No Description [if available in driver model, you can use this info as tooltip of your control]
		/// </summary> 
		public IModuleReference Target
		{
			get
			{
				IModuleReference temp;
				return TryGetValue("Target", out temp) ? temp : null;
			}
			set
			{
				this["Target"] = value;
			}
		}

		/// <summary>
		/// [ReadOnly] static IParameterDefinition of 'Target'
		/// </summary> 
		public IParameterDefinition Target_Definition
		{
			// The key "Target" must match the one used by the Target property.
			get { return Definition.GetParameterDefinition("Target"); }
		}

		/// <summary>
		/// No Description [if available in driver model, you can use this info as tooltip of your control]
		/// </summary>
		public bool? WeightStable
		{
			get
			{
				bool temp;
				// Null means the parameter was never set, which differs from an explicit false.
				return TryGetValue("WeightStable", out temp) ? (bool?)temp : null;
			}
			set
			{
				// Setting null stores null under the key, so reading it back gives null rather
				// than false.
				this["WeightStable"] = value;
			}
		}

		/// <summary>
		/// [ReadOnly] static IParameterDefinition of 'WeightStable'
		/// </summary> 
		public IParameterDefinition WeightStable_Definition
		{
			// The key "WeightStable" must match the one used by the WeightStable property.
			get { return Definition.GetParameterDefinition("WeightStable"); }
		}

	}
}
