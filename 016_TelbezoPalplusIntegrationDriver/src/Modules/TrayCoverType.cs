namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using Telbezo.Palplus.Integration.Driver.Entities;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Implements a description for a cover.
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "TrayCoverTypeDescription")]
  public class TrayCoverType : DynamicModule
  {
    /// <summary>
    /// Prevents a default instance of the <see cref="TrayCoverType" /> class from being created.
    /// </summary>
    internal TrayCoverType()
    {
    }

    /// <summary>
    /// Gets the driver model object metadata type name.
    /// </summary>
    public static string TypeName
    {
      // Must stay equal to the name in the DriverModelObject attribute above.
      get { return "TrayCoverTypeDescription"; }
    }

    /// <summary>
    /// Gets the driver module object metadata.
    /// </summary>
    private static DriverModelObjectAttribute Metadata
    {
      // Index 0 is always present because the attribute is declared on this class itself.
      get { return typeof(TrayCoverType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
    }

    /// <summary>
    /// Gets a value indicating whether the item is considered immutable and thus cannot be updated from the Integration Ruleset.
    /// </summary>
    public bool? IsImmutable
    {
      get
      {
        // Null means the flag is absent, not that the cover type is mutable.
        if (this.TryGetValue("IsImmutable", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this cover type resource is derived from an API resource.
    /// </summary>
    public bool? IsEmbeddedResource
    {
      get
      {
        if (this.TryGetValue("IsEmbeddedResource", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the compensation add on for z travel required for travel above a cover type.
    /// </summary>
    public Quantity ZTolerance
    {
      get
      {
        // This is added to z travel above the cover. Null means no compensation is stored, which
        // is not the same as zero.
        if (this.TryGetValue("ZTolerance", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the height of the cover type.
    /// </summary>
    public Quantity LengthX
    {
      get
      {
        // The value is read from the "LengthX" key, whatever the summary above calls it.
        if (this.TryGetValue("LengthX", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the length of the cover type.
    /// </summary>
    public Quantity LengthY
    {
      get
      {
        if (this.TryGetValue("LengthY", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the thickness of the cover type.
    /// </summary>
    public Quantity CoverThickness
    {
      get
      {
        if (this.TryGetValue("CoverThickness", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the minimum height offset from bottom of cover type Z.
    /// </summary>
    public Quantity MinZOffset
    {
      get
      {
        if (this.TryGetValue("MinZOffset", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the offset for contact that will be used for small tooltip.
    /// </summary>
    public Quantity ContactOffsetForSmallToolTip
    {
      get
      {
        if (this.TryGetValue("ContactOffsetForSmallToolTip", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }
  }
}
