using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.Integration.Driver.Activities
{
	/// <summary>
	/// Data structure of KNBTare
	/// </summary>
	[DriverModelObject(DriverModelObjectType.Activity, "KNBTare")]
	public class KNBTare : Activity
	{
		/// <summary>
		/// KNBTare
		/// </summary>
		public KNBTare(IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
		{
		}

		/// <summary>
		/// KNBTare
		/// </summary>
		internal KNBTare(ActivityData dataObject) : base(dataObject)
		{
		}

		/// <summary>
		/// KNBTare
		/// </summary>
		public KNBTare()
		{
		}

		/// <summary>
		/// [ReadOnly] TypeName of type 'KNBTare'
		/// </summary>
		public static string TypeName
		{
			// Must equal the name in the DriverModelObject attribute on this class.
			get { return "KNBTare"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] throws if the attribute is removed from the class, so the attribute
				// must stay.
				return ((DriverModelObjectAttribute[])typeof(KNBTare).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0];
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
				// Writes straight into the activity's parameter store; a null value is stored as
				// given.
				this["Target"] = value;
			}
		}

		/// <summary>
		/// [ReadOnly] static IParameterDefinition of 'Target'
		/// </summary> 
		public IParameterDefinition Target_Definition
		{
			get { return Definition.GetParameterDefinition("Target"); }
		}

	}
}
