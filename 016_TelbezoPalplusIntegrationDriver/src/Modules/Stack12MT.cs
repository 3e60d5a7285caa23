namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using Telbezo.Palplus.Integration.Driver.Entities;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Implements a rack MT stack object.
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "Stack12MTDescription")]
  public class Stack12MT : DynamicModule, IStack
  {
    /// <summary>
    /// Prevents a default instance of the <see cref="Stack12MT" /> class from being created.
    /// </summary>
    internal Stack12MT()
    {
    }

    /// <summary>
    /// Gets the driver model object metadata type name.
    /// </summary>
    public static string TypeName
    {
      // Must stay equal to the name in the DriverModelObject attribute above.
      get { return "Stack12MTDescription"; }
    }

    /// <summary>
    /// Gets the driver module object metadata.
    /// </summary>
    private static DriverModelObjectAttribute Metadata
    {
      // Index 0 is always present because the attribute is declared on this class itself.
      get { return typeof(Stack12MT).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
    }

    /// <summary>
    /// Gets a value indicating whether drawer sensors are available.
    /// </summary>
    public bool? DrawerSensors
    {
      get
      {
        if (this.TryGetValue("DrawerSensors", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this stack has dual magnets under the drawers.
    /// </summary>
    public bool? HasTwoMagnets
    {
      get
      {
        if (this.TryGetValue("HasTwoMagnets", out bool value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the device error (driver specific).
    /// </summary>
    public int? DeviceError
    {
      get
      {
        if (this.TryGetValue("DeviceError", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the device error name (driver specific).
    /// </summary>
    public string DeviceErrorName
    {
      get
      {
        if (this.TryGetValue("DeviceErrorName", out string value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the enumeration for what is possible in the <see cref="DeviceState" /> property.
    /// </summary>
    public DeviceStateOptions DeviceState_Enum
    {
      // Startup when DeviceState is absent, not yet read from the device. A code outside 0 to 3
      // parses to an undefined DeviceStateOptions value.
      get { return this.DeviceState.HasValue ? (DeviceStateOptions)System.Enum.Parse(typeof(DeviceStateOptions), this.DeviceState.ToString()) : DeviceStateOptions.Startup; }
    }

    /// <summary>
    /// Gets the device state (driver specific).
    /// </summary>
    public int? DeviceState
    {
      get
      {
        // This is a raw driver code; DeviceStateOptions names 0 to 3. This enum is separate from
        // the Stack6DW one, so the two cannot be compared directly.
        if (this.TryGetValue("DeviceState", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the device write map id (driver specific).
    /// </summary>
    public int? DeviceWriteMapId
    {
      get
      {
        if (this.TryGetValue("DeviceWriteMapId", out int value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the drawer open speed (mm/s).
    /// </summary>
    public Quantity DrawerOpenSpeed
    {
      get
      {
        // The units given in the summary are not enforced here; the Quantity carries whatever unit
        // the store holds.
        if (this.TryGetValue("DrawerOpenSpeed", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the drawer open current (amps).
    /// </summary>
    public Quantity DrawerOpenCurrent
    {
      get
      {
        if (this.TryGetValue("DrawerOpenCurrent", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the drawer close speed (mm/s).
    /// </summary>
    public Quantity DrawerCloseSpeed
    {
      get
      {
        if (this.TryGetValue("DrawerCloseSpeed", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the drawer close current (amps).
    /// </summary>
    public Quantity DrawerCloseCurrent
    {
      get
      {
        if (this.TryGetValue("DrawerCloseCurrent", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the stack default X distance between drawers.
    /// </summary>
    public Quantity StripDistanceX
    {
      get
      {
        if (this.TryGetValue("StripDistanceX", out Quantity value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Euclidean that represents the offset of the magnet, when opening.
    /// NOTE: X and Y are in respect to the stack, not the robot.
    /// </summary>
    public EuclideanVector MagnetApproachOffsetForOpening
    {
      get
      {
        // X and Y are relative to the stack. Convert them before combining with robot coordinates.
        if (this.TryGetValue("MagnetApproachOffsetForOpening", out EuclideanVector value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the Euclidean that represents the offset of the magnet, when closing.
    /// NOTE: X and Y are in respect to the stack, not the tray.
    /// </summary>
    public EuclideanVector MagnetApproachOffsetForClosing
    {
      get
      {
        // Relative to the stack, like the opening offset, so both offsets share one frame.
        if (this.TryGetValue("MagnetApproachOffsetForClosing", out EuclideanVector value))
        {
          return value;
        }

        return null;
      }
    }

    /// <summary>
    /// Implements the collection of available device state options for this stack.
    ///   0 = Startup, 1 = Disabled, 2 = Enabled, 3 = Error
    /// </summary>
    public enum DeviceStateOptions
    {
      /// <summary>
      /// Implements the Startup option for the DeviceState property.
      /// </summary>
      Startup = 0,

      /// <summary>
      /// Implements the Disabled option for the DeviceState property.
      /// </summary>
      Disabled = 1,

      /// <summary>
      /// Implements the Enabled option for the DeviceState property.
      /// </summary>
      Enabled = 2,

      /// <summary>
      /// Implements the Error option for the DeviceState property.
      /// </summary>
      Error = 3
    }
  }
}
