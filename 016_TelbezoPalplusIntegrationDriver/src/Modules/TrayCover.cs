namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Implements an entity representing a simple tray cover which is a item holder that can be used to hold one cover.
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "TrayCoverDescription")]
  public class TrayCover : DynamicModule, IMoveTarget
  {
    /// <summary>
    /// Prevents a default instance of the <see cref="TrayCover" /> class from being created.
    /// </summary>
    internal TrayCover()
    {
    }

    /// <summary>
    /// Gets the driver model object metadata type name.
    /// </summary>
    public static string TypeName
    {
      // Must stay equal to the name in the DriverModelObject attribute above.
      get { return "TrayCoverDescription"; }
    }

    /// <summary>
    /// Gets the driver module object metadata.
    /// </summary>
    private static DriverModelObjectAttribute Metadata
    {
      // Index 0 is always present because the attribute is declared on this class itself.
      get { return typeof(TrayCover).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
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
    /// Gets the type of this tray cover as defined in the ruleset.
    /// </summary>
    public IModuleReference TrayCoverType
    {
      get
      {
        // This class and TrayCoverType share a name. Inside this class, the simple name
        // TrayCoverType binds to this property, not to the TrayCoverType class.
        if (this.TryGetValue("TrayCoverType", out IModuleReference value))
        {
          return value;
        }

        return null;
      }
    }
  }
}
