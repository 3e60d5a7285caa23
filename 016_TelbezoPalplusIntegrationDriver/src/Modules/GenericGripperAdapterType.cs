namespace Telbezo.Palplus.Integration.Driver.Modules
{
	using System;
	using Telbezo.Palplus.Integration.Driver.Entities;
	using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
	using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
	
	/// <summary>
	/// This type is introduced to allample useful sample recognition during teaching of the gripper.
	/// </summary>
	[DriverModelObject(DriverModelObjectType.Module, "GenericGripperAdapterTypeDescription")]
	public class GenericGripperAdapterType : DynamicModule 
	{
		/// <summary>
		/// Internal so that only the driver assembly creates instances. Every value below is read
		/// from the stored property set, not from this constructor.
		/// </summary>
		internal GenericGripperAdapterType()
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
			get { return "GenericGripperAdapterTypeDescription"; }
		}

		private static DriverModelObjectAttribute Metadata
		{
			// Reads only the attribute declared on this class (inherit false). Index 0 exists
			// because the class carries exactly one such attribute.
			get { return typeof(GenericGripperAdapterType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
		}

    /// <summary>
		/// Marks the ModuleType as an immutable one (ReadOnly). This is true for built- in module types. 
    /// If set, the object cannot be modified in the Carma System Editor and may not be 
    /// modified by use of the API, either.
		/// </summary>
		/// <value>Marks the ModuleType as an immutable one (ReadOnly).</value>
    public bool? IsImmutable 
    { 
      get
      {
        bool value;
        // Three states: true, false, or null when the flag is not stored. Treat null as unknown,
        // not as false.
        if (TryGetValue<bool>("IsImmutable", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
		/// Marks the ModuleType as an embedded resource. This is true for built- in module 
    /// types.
		/// </summary>
		/// <value>Marks the ModuleType as an embedded resource.</value>
    public bool? IsEmbeddedResource 
    { 
      get
      {
        bool value;
        // Null means the flag is absent, which is distinct from an explicit false.
        if (TryGetValue<bool>("IsEmbeddedResource", out value)) 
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

    /// <summary>
		/// The relative ease position of the gripper's fingers
		/// </summary>
		/// <value>The relative ease position of the gripper's fingers</value>
    public Quantity RestDistance 
    { 
      get
      {
        Quantity value;
        // Quantity is a reference type here, so an unset distance comes back as null rather than
        // as a zero quantity.
        if (TryGetValue<Quantity>("RestDistance", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
		/// The relative distance that the gripper will try to grab or release an object at 
    /// default.
		/// </summary>
		/// <value>The relative distance that the gripper will try to grab or release an object at default.</value>
    public Quantity PreloadDistance 
    { 
      get
      {
        Quantity value;
        // Null when no preload distance is stored. Callers must check for it before using the
        // value.
        if (TryGetValue<Quantity>("PreloadDistance", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
		/// If this flag is true the gripper has a magnetic attachment which might conflict 
    /// with the current living position of the gripper.
		/// </summary>
		/// <value>If this flag is true the gripper has a magnetic attachment which might conflict with the current living position of the gripper.</value>
    public bool? MagneticAttachment 
    { 
      get
      {
        bool value;
        // Null when the flag is not stored, which is distinct from an explicit false.
        if (TryGetValue<bool>("MagneticAttachment", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
    /// Null when no default grab distance is stored for this adapter type.
    /// </summary>
    public Quantity DefaultGrabDistance 
    { 
      get
      {
        Quantity value;
        if (TryGetValue<Quantity>("DefaultGrabDistance", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
    /// Null when no default grip force is stored. The unit travels with the Quantity.
    /// </summary>
    public Quantity DefaultGripForce 
    { 
      get
      {
        Quantity value;
        if (TryGetValue<Quantity>("DefaultGripForce", out value)) 
        {
          return value;
        }
        return null;
      }
    }

   /// <summary>
   /// The members take the implicit values 0 and 1. Reordering them changes which stored integer
   /// maps to which direction.
   /// </summary>
   public enum DefaultGripDirectionOptions
   {
    Inward,
    Outward,
   }   
    
    /// <summary>
		/// Provides an Enum representation for the following int property: DefaultGripDirection.
    /// Basically identical to the int property, but using .NET Enums is suggested, as they provide 
    /// better maintainance.
		/// </summary>
		/// <value>Enum representation as a member of DefaultGripDirectionOptions</value>
        public DefaultGripDirectionOptions DefaultGripDirection_Enum
        {
          get 
          {
            // Parses the decimal text of the stored integer, so 0 gives Inward and 1 gives
            // Outward. This depends on the implicit numbering of the enum.
            return (DefaultGripDirectionOptions) Enum.Parse(typeof(DefaultGripDirectionOptions), DefaultGripDirection.GetValueOrDefault().ToString());
          }
        }

    /// <summary>
    /// The raw stored integer behind DefaultGripDirection_Enum. It is null when not stored.
    /// </summary>
    public int? DefaultGripDirection 
    { 
      get
      {
        int value;
        if (TryGetValue<int>("DefaultGripDirection", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
    /// Null when no default release distance is stored.
    /// </summary>
    public Quantity DefaultRelReleaseDistance 
    { 
      get
      {
        Quantity value;
        if (TryGetValue<Quantity>("DefaultRelReleaseDistance", out value)) 
        {
          return value;
        }
        return null;
      }
    }

    /// <summary>
    /// Null when the flag is not stored, so it is not the same as teaching being disallowed.
    /// </summary>
    public bool? TeachingAllowed 
    { 
      get
      {
        bool value;
        if (TryGetValue<bool>("TeachingAllowed", out value)) 
        {
          return value;
        }
        return null;
      }
    }

  }
}
