namespace Telbezo.Palplus.Integration.Driver.Modules
{
	using Telbezo.Palplus.Integration.Driver.Entities;
	using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
	using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
	
	/// <summary>
	/// Instances of this module model a tool tip type, the description of the shape (and 
	/// other physical characteristics) of a toll tip.
	/// </summary>
	[DriverModelObject(DriverModelObjectType.Module, "ToolTipTypePip1000FlipTubeHandlerDescription")]
	public class ToolTipTypePip1000FlipTubeHandler : DynamicModule 
	{
		/// <summary>
		/// Internal so that only the driver assembly creates instances. The values come from the
		/// stored property set, not from this constructor.
		/// </summary>
		internal ToolTipTypePip1000FlipTubeHandler()
		{
			// Do nothing
		}
	
		/// <summary>
		/// The name of the module type.
		/// </summary>
		public static string TypeName
		{
			// Must match the name in the DriverModelObject attribute above character for
			// character, because both identify the same registered type.
			get { return "ToolTipTypePip1000FlipTubeHandlerDescription"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			// Reads only the attribute declared on this class (inherit false). Index 0 exists
			// because the class carries exactly one such attribute.
			get { return typeof(ToolTipTypePip1000FlipTubeHandler).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
		}

    /// <summary>
		/// The unique identifier.
		/// </summary>
		/// <value>The unique identifier.</value>
    public int? Id 
    { 
      get
      {
        int value;
        // Gives null rather than 0 when "Id" is not stored, so callers can tell an unset id from a
        // real id of 0.
        if (TryGetValue<int>("Id", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
		/// An offset of the tool tip position (if the "hotspot" of the spatial representation
    /// doesn't designate the tool tip position.) Only the X and Y coordinates in the 
    /// EuclideanVector will be considered.
		/// </summary>
		/// <value>An offset of the tool tip position.</value>
    public EuclideanVector Offset 
    { 
      get
      {
        EuclideanVector value;
        // Null means no offset is stored.
        if (TryGetValue<EuclideanVector>("Offset", out value)) 
        {
          return value;
        }
        return null;
      }
    }

  }
}
