/*
 * Presents the size and index parameters of an attachable module as read-only properties. Each one
 * is fetched by name through DynamicModule's TryGetValue and is null when the parameter is
 * missing.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The description string must stay the same as TypeName's text.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "AttachableDescription")]
    public class Attachable : DynamicModule, IAttachable
    {
        internal Attachable() : base()
        {
		}

		public static string TypeName { get { return "AttachableDescription"; } }

		private static DriverModelObjectAttribute Metadata
		{
			// Reflects over this class alone; [0] needs the attribute above to be present.
			get { return ((typeof(Attachable).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0] as DriverModelObjectAttribute); }
		}

		public Quantity Height
		{
			get
			{
				Quantity value;
				// Each key must match the parameter name exactly.
				if(TryGetValue("Height", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		/// <summary>
		/// int? separates a missing MaxIndex, read as null, from a stored 0.
		/// </summary>
		public int? MaxIndex
		{
			get
			{
				int value;
				if(TryGetValue("MaxIndex", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity MaxUpperAdditionalHeight
		{
			get
			{
				Quantity value;
				if(TryGetValue("MaxUpperAdditionalHeight", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity StripDistance
		{
			get
			{
				Quantity value;
				if(TryGetValue("StripDistance", out value))
				{
					return value;
				}
				return null;
			}
		}
		
		public Quantity Diameter
		{
			get
			{
				Quantity value;
				if(TryGetValue("Diameter", out value))
				{
					return value;
				}
				return null;
			}
		}

    }
}
