namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using Telbezo.Palplus.Integration.Driver.Entities;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Implements a item holder module object that can be used to rearrange items (e.g. change orientation of vials).
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "ItemPositionDescription")]
  public class ItemPosition : DynamicModule, ITeachTarget, IVolatileObjectFactory, IObjectContainer, IMoveTarget
  {
    /// <summary>
    /// Prevents a default instance of the <see cref="ItemPosition" /> class from being created.
    /// </summary>
    internal ItemPosition()
    {
    }

    /// <summary>
    /// Gets the driver model object metadata type name.
    /// </summary>
    public static string TypeName
    {
      // Must stay equal to the name in the DriverModelObject attribute above.
      get { return "ItemPositionDescription"; }
    }

    /// <summary>
    /// Gets the driver module object metadata.
    /// </summary>
    private static DriverModelObjectAttribute Metadata
    {
      // Index 0 is always present because the attribute is declared on this class itself.
      get { return typeof(ItemPosition).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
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
    /// Gets the type of item that this can hold as defined in the ruleset.
    /// </summary>
    public IModuleReference ItemType
    {
      get
      {
        if (this.TryGetValue("ItemType", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the positive direction for the strip direction.
    /// </summary>
    public bool? PositiveStripDirection
    {
      get
      {
        if (this.TryGetValue("PositiveStripDirection", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the X component of the strip direction for items in this position.
    /// The strip direction is used to determine the direction of motion for the link over this position.
    /// </summary>
    public double? StripDirectionX
    {
      get
      {
        // StripDirectionX and StripDirectionY are stored separately, so one can be present while
        // the other is null. Check both before forming a direction.
        if (this.TryGetValue("StripDirectionX", out double value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Y component of the strip direction for items in this position.
    /// The strip direction is used to determine the direction of motion for the link over this position.
    /// </summary>
    public double? StripDirectionY
    {
      get
      {
        if (this.TryGetValue("StripDirectionY", out double value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the maximum height an item may stick out from the links after placement in this position.
    /// Once an item is placed, potentially including a lid, the item is checked to determine whether
    /// the item sticks out above this height.  An exception is thrown for
    /// the tool box to prevent further movement of the link that may damage the system.
    /// </summary>
    public Quantity StripHeight
    {
      get
      {
        // This height limit guards link movement after a placement. Null means no limit is stored
        // here.
        if (this.TryGetValue("StripHeight", out Quantity value))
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
        if (this.TryGetValue("PositionCount", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the enumeration for what is possible in the <see cref="ResetTeaching" /> property.
    /// </summary>
    public ResetTeachingOptions ResetTeaching_Enum
    {
      // Throws ArgumentException when ResetTeaching is absent, because the null int? formats as an
      // empty string. A numeric code other than 0 or 1 parses to an undefined ResetTeachingOptions
      // value.
      get { return (ResetTeachingOptions)System.Enum.Parse(typeof(ResetTeachingOptions), this.ResetTeaching.ToString()); }
    }

    /// <summary>
    /// Gets a value indicating whether resetting XYZ teaching is required after change of the item type.
    /// </summary>
    public int? ResetTeaching
    {
      get
      {
        // Despite the "whether" wording, this is an integer code. It maps to ResetTeachingOptions:
        // 0 means No, 1 means ItemTypeChanged.
        if (this.TryGetValue("ResetTeaching", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the actual volume available to be aspirated in liquid form from the vial without dead volume restraints
    /// and all capped open.
    /// </summary>
    public Quantity ActualLiquidVolume
    {
      get
      {
        if (this.TryGetValue("ActualLiquidVolume", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Implements the available Reset Teaching Options for the ItemPosition.
    /// </summary>
    public enum ResetTeachingOptions
    {
      /// <summary>
      /// Implements the No Option for ResetTeaching
      /// </summary>
      No = 0,

      /// <summary>
      /// Implements the ItemTypeChanged Option for ResetTeaching
      /// </summary>
      ItemTypeChanged = 1,
    }
  }
}
