namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using Telbezo.Palplus.Integration.Driver.Entities;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Implements a rack of vials.
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "RackDescription")]
  public class Rack : DynamicModule, IRack
  {
    /// <summary>
    /// Prevents a default instance of the <see cref="Rack" /> class from being created.
    /// </summary>
    internal Rack()
    {
    }

    /// <summary>
    /// Gets the driver model object metadata type name.
    /// </summary>
    public static string TypeName
    {
      // Must stay equal to the name in the DriverModelObject attribute above, since both identify
      // the same description type.
      get { return "RackDescription"; }
    }

    /// <summary>
    /// Gets the driver module object metadata.
    /// </summary>
    private static DriverModelObjectAttribute Metadata
    {
      // Index 0 is always present because the attribute is declared on this class; inherit is
      // false, so a subclass attribute is never read here.
      get { return typeof(Rack).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
    }

    /// <summary>
    /// Gets the description of the rack that identifies particular conditions.
    /// </summary>
    public string Description
    {
      get
      {
        // Every getter follows one pattern: the named store value if present, otherwise null. A
        // missing key and an explicitly absent value look the same to callers.
        if (this.TryGetValue("Description", out string value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of tray.
    /// </summary>
    public string TrayType
    {
      get
      {
        if (this.TryGetValue("TrayType", out string value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of vial that the tray can host.
    /// </summary>
    /// <remarks>
    ///   Only vials of this type can be placed on this particular tray.
    ///   It is the type name in the device and not the type name in the PAL++ system.
    ///   The application should use <see cref="TrayVialTypeReference" />,
    ///     which gets the ruleset type name (if available).
    /// </remarks>
    public string TrayVialTypeName
    {
      get
      {
        if (this.TryGetValue("TrayVialTypeName", out string value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of container that this tray applies to.
    /// For example, a vial rack holds a tray type that has
    /// been configured to hold 20 mL headspace vials.
    /// The tray container name would be the headspace
    /// incubator name and the tray type name is the vial
    /// type name.  When a vial type is set on the tray,
    /// the container name must match the container name
    /// or a null value is passed in.  The container name is not
    /// necessarily a container type name, it simply gives more info
    /// about this tray.
    /// It is the type name in the device and not the type name in the PAL++ system.
    /// The application should use <see cref="TrayContainerReference" />,
    ///  which gets the ruleset type name (if available).
    /// </summary>
    public string TrayContainerName
    {
      get
      {
        if (this.TryGetValue("TrayContainerName", out string value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a handle to the container type that this tray applies to. Similar to the <see cref="TrayContainerName" />
    /// but only returns containers that are known in the PAL++ Integration Ruleset.
    /// For example, a vial rack holds a tray type that has
    /// been configured to hold 20 mL headspace vials.
    /// The tray container name would be the headspace
    /// incubator name and the tray type name is the vial
    /// type name.  When a vial type is set on the tray,
    /// the container name must match the container name
    /// or a null value is passed in.  The container name is not
    /// necessarily a container type name, it simply gives more info
    /// about this tray.
    /// </summary>
    public IModuleReference TrayContainerReference
    {
      get
      {
        // Null here does not imply TrayContainerName is null; the device name can exist without a
        // ruleset match.
        if (this.TryGetValue("TrayContainerReference", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of vial that the tray can host.
    /// Similar to the <see cref="TrayVialTypeName" /> but only returns rack/vial types
    /// that are known in the PAL++ Integration Ruleset.
    /// </summary>
    /// <remarks>
    ///   Only vials of this type can be placed on this particular tray.
    /// </remarks>
    public IModuleReference TrayVialTypeReference
    {
      get
      {
        // Null when the device vial type is unknown to the ruleset, even if TrayVialTypeName is
        // set.
        if (this.TryGetValue("TrayVialTypeReference", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the vial count of the tray.
    /// </summary>
    public int? Count
    {
      get
      {
        // Count, MaxIndex, PositionCount and CurrentIndex are separate store values; no relation
        // between them is enforced here.
        if (this.TryGetValue("Count", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the index of the module within its container.
    /// </summary>
    public int? SlotIndex
    {
      get
      {
        if (this.TryGetValue("SlotIndex", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the name of the slot this module is currently located in.
    /// </summary>
    public string SlotName
    {
      get
      {
        if (this.TryGetValue("SlotName", out string value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the tray has been z-taught three point mapping.
    /// </summary>
    public bool? IsThreePointTaught
    {
      get
      {
        // Null means the flag is not in the store, not that the tray is untaught.
        if (this.TryGetValue("IsThreePointTaught", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the rack has a cover.
    /// </summary>
    public bool? HasCover
    {
      get
      {
        if (this.TryGetValue("HasCover", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the index of the highest position on the rack that can hold an item.
    /// </summary>
    public int? MaxIndex
    {
      get
      {
        if (this.TryGetValue("MaxIndex", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of this rack as defined in the ruleset.
    /// </summary>
    public IModuleReference RackType
    {
      get
      {
        if (this.TryGetValue("RackType", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of item that this rack can hold as defined in the ruleset.
    /// </summary>
    public IModuleReference RackItemType
    {
      get
      {
        if (this.TryGetValue("RackItemType", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the enumeration for what is possible in the <see cref="CapType" /> property.
    /// </summary>
    public CapTypeOptions CapType_Enum
    {
      // Not nullable, unlike CapType. When CapType is absent, the null int? formats as an empty
      // string and Enum.Parse throws ArgumentException, so read CapType first if absence is
      // possible. Enum.Parse accepts any numeric string, so a code such as 5 returns an undefined
      // CapTypeOptions value rather than failing.
      get { return (CapTypeOptions)System.Enum.Parse(typeof(CapTypeOptions), this.CapType.ToString()); }
    }

    /// <summary>
    /// Gets the indication that this rack allows for caps.
    /// </summary>
    public int? CapType
    {
      get
      {
        if (this.TryGetValue("CapType", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the number of positions that hold an item in the container.
    /// Although the rack may hold 20 items, it may be possible to restrict the valid toolbox to only
    /// address the first 16 positions on this particular device.
    /// </summary>
    public int? PositionCount
    {
      get
      {
        // PositionCount may be lower than the physical capacity. With 20 places and 16
        // addressable, this returns 16.
        if (this.TryGetValue("PositionCount", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the index of the highest position on the rack that currently has an item.
    /// </summary>
    public int? CurrentIndex
    {
      get
      {
        // May be lower than MaxIndex. CurrentIndex marks the highest filled position, MaxIndex the
        // highest usable one.
        if (this.TryGetValue("CurrentIndex", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Implements the available CAP Type options for the rack.
    ///   0 = No CAP, 1 = Magnet CAP, 2 = Non Magnet CAP
    /// </summary>
    public enum CapTypeOptions
    {
      /// <summary>
      /// The NoCAP option for rack
      /// </summary>
      NoCap = 0,

      /// <summary>
      /// The MagnetCAP option for rack
      /// </summary>
      MagnetCap = 1,

      /// <summary>
      /// The NonMagnetCAP option for rack
      /// </summary>
      NonMagneticCap = 2
    }
  }
}
