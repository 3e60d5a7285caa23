/*
 * Exposes the stored values of a driver-model module as read-only typed properties. Each getter
 * asks the inherited TryGetValue for one named entry and returns null when that lookup fails. The
 * class is bound to the model name KernBalanceMachineObjectDescription by its attribute, and
 * TypeName returns the same string. No property has a setter, so these values can only be read
 * here.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Direct;



namespace Telbezo.Palplus.Integration.Driver.Modules
{
	[DriverModelObject(DriverModelObjectType.Module, "KernBalanceMachineObjectDescription")]
	public class KernBalanceMachineObject : DynamicModule,
	  IPlugInLightObject
	{

		/// <summary>
		/// Internal, so code outside this assembly cannot construct the module directly.
		/// </summary>
		internal KernBalanceMachineObject()
		{
		}

		public static string TypeName
		{
			get { return "KernBalanceMachineObjectDescription"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			get
			{
				// Reads this class's own DriverModelObject attribute; index 0 exists because the
				// attribute is declared on the class above.
				return ((DriverModelObjectAttribute[])typeof(KernBalanceMachineObject).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0];
			}
		}

		public string AdapterAddressWritable
		{
			get
			{
				string temp;
				return TryGetValue("AdapterAddressWritable", out temp) ? temp : null;
			}
		}
		public string AdapterAddress
		{
			get
			{
				string temp;
				return TryGetValue("AdapterAddress", out temp) ? temp : null;
			}
		}
		/// <summary>
		/// Integer entries come back as int?, so a missing key gives null instead of 0.
		/// </summary>
		public int? AdapterPortWritable
		{
			get
			{
				int temp;
				return TryGetValue("AdapterPortWritable", out temp) ? (int?)temp : null;
			}
		}
		public int? AdapterPort
		{
			get
			{
				int temp;
				return TryGetValue("AdapterPort", out temp) ? (int?)temp : null;
			}
		}
		public string AdapterState
		{
			get
			{
				string temp;
				return TryGetValue("AdapterState", out temp) ? temp : null;
			}
		}
		public int? AdapterStateCode
		{
			get
			{
				int temp;
				return TryGetValue("AdapterStateCode", out temp) ? (int?)temp : null;
			}
		}
		public string AdapterError
		{
			get
			{
				string temp;
				return TryGetValue("AdapterError", out temp) ? temp : null;
			}
		}
		public string AdapterMACAddress
		{
			get
			{
				string temp;
				return TryGetValue("AdapterMACAddress", out temp) ? temp : null;
			}
		}
		public string AdapterInformation
		{
			get
			{
				string temp;
				return TryGetValue("AdapterInformation", out temp) ? temp : null;
			}
		}
		public string AdapterSerialInformation
		{
			get
			{
				string temp;
				return TryGetValue("AdapterSerialInformation", out temp) ? temp : null;
			}
		}
		public Quantity LastMeasuredValue
		{
			get
			{
				Quantity temp;
				return TryGetValue("LastMeasuredValue", out temp) ? temp : null;
			}
		}
	}

}
