namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using Telbezo.Palplus.Integration.Driver.Entities;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Implements a well plate container of wells.
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "WellPlateDescription")]
  public class WellPlate : DynamicModule, IWellPlate
  {
    /// <summary>
    /// Prevents a default instance of the <see cref="WellPlate" /> class from being created.
    /// </summary>
    internal WellPlate()
    {
    }

    /// <summary>
    /// Gets the driver model object metadata type name.
    /// </summary>
    public static string TypeName
    {
      // Must stay equal to the name in the DriverModelObject attribute above.
      get { return "WellPlateDescription"; }
    }

    /// <summary>
    /// Gets the driver module object metadata.
    /// </summary>
    private static DriverModelObjectAttribute Metadata
    {
      // Index 0 is always present because the attribute is declared on this class itself.
      get { return typeof(WellPlate).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
    }

    /// <summary>
    /// Gets the description of the tray that identifies particular conditions.
    /// </summary>
    public string Description
    {
      get
      {
        // Each getter returns the named store value, or null when it is absent.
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
        // Null when the container is not known to the ruleset, even if TrayContainerName is set.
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
        // Null when the vial type is not known to the ruleset, even if TrayVialTypeName is set.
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
    /// Gets the maximum total volume allowed in each well.
    /// </summary>
    public Quantity MaxVolume
    {
      get
      {
        // The value is per well, not for the whole plate. Its unit comes with the Quantity rather
        // than being fixed here.
        if (this.TryGetValue("MaxVolume", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the offset for applying the wipe off function.  The vial will move this distance
    /// away from the well before initiating the device specific function used to
    /// remove droplets from the needle.
    /// </summary>
    public EuclideanVector WipeOffOffset
    {
      get
      {
        // This is a distance to move away from the well before the wipe-off. Null means no offset
        // is stored, not a zero vector.
        if (this.TryGetValue("WipeOffOffset", out EuclideanVector value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the needle can wipe off against sharp edges of the wells.
    /// </summary>
    public bool? CanWipeOff
    {
      get
      {
        // Not tied to WipeOffOffset here; either may be present without the other.
        if (this.TryGetValue("CanWipeOff", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the type of this well plate as defined in the ruleset.
    /// </summary>
    public IModuleReference WellPlateType
    {
      get
      {
        if (this.TryGetValue("WellPlateType", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this tray has foil.
    /// </summary>
    public bool? HasFoil
    {
      get
      {
        if (this.TryGetValue("HasFoil", out bool value))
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
        // Can be lower than the physical well count when the device addresses only part of the
        // plate.
        if (this.TryGetValue("PositionCount", out int value))
        {
          return value;
        }

        return null;
      }
    }
  }
}
