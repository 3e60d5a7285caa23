/*
 * Presents one robot-arm module's stored settings as typed, read-only properties, each backed by
 * one string key read through the inherited TryGetValue. A failed lookup returns null, so callers
 * must treat null as "not stored". Integer-coded settings have a nullable raw form and an _Enum
 * form that Enum.Parse derives from the raw number's text. The class attribute and TypeName carry
 * the same description name, which Metadata reads back by reflection.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
  using System;

  using Telbezo.Palplus.Integration.Driver.Entities;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

  /// <summary>
  /// Keep this name in step with TypeName, because both name this module description.
  /// </summary>
  [DriverModelObject(DriverModelObjectType.Module, "RobotArmRsiDescription")]
  public class RobotArmRsi : DynamicModule, IRobotArm
  {
    internal RobotArmRsi() { }
    
    public static string TypeName { get { return "RobotArmRsiDescription"; } }

    /// <summary>
    /// Looks only at this class, since inherit is false. The attribute above ensures element zero
    /// exists.
    /// </summary>
    private static DriverModelObjectAttribute Metadata { get { return ((DriverModelObjectAttribute[])typeof(RobotArmRsi).GetCustomAttributes(typeof(DriverModelObjectAttribute), false))[0]; } }

    public Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector HomePosition { get { Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector>("HomePosition", out value)) { return value; } return null; } }
    
    

    /// <summary>
    /// Returns null, not false, when no flag is stored.
    /// </summary>
    public Nullable<System.Boolean> HomePositionExplicitlySet { get { System.Boolean value; if (TryGetValue<System.Boolean>("HomePositionExplicitlySet", out value)) { return value; } return null; } }
    
    

    public Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector EjectPosition { get { Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector>("EjectPosition", out value)) { return value; } return null; } }
    


    public enum HomingStrategyOptions
    {
    
      Default,
    
      ZXY,
    
      ZExtendYXY,
    }

    /// <summary>
    /// For example, a stored 2 gives "2" and then ZExtendYXY. A missing raw value makes Enum.Parse
    /// throw, so check HomingStrategy.HasValue first.
    /// </summary>
    public HomingStrategyOptions HomingStrategy_Enum { get { return (HomingStrategyOptions)Enum.Parse(typeof(HomingStrategyOptions), HomingStrategy.ToString()); } }

    public Nullable<System.Int32> HomingStrategy { get { System.Int32 value; if (TryGetValue<System.Int32>("HomingStrategy", out value)) { return value; } return null; } }
    


    public enum IdentificationOptions
    {
    
      None,
    
      RobotArmLeft,
    
      RobotArmRight,
    }

    public IdentificationOptions Identification_Enum { get { return (IdentificationOptions)Enum.Parse(typeof(IdentificationOptions), Identification.ToString()); } }

    public Nullable<System.Int32> Identification { get { System.Int32 value; if (TryGetValue<System.Int32>("Identification", out value)) { return value; } return null; } }
    

    public Telbezo.Palplus.Integration.Driver.Entities.Quantity AccelerationFactor { get { Telbezo.Palplus.Integration.Driver.Entities.Quantity value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("AccelerationFactor", out value)) { return value; } return null; } }


    /// <summary>
    /// Null when no height is stored. It is never replaced by a default here.
    /// </summary>
    public Telbezo.Palplus.Integration.Driver.Entities.Quantity MinRetrHeight { get { Telbezo.Palplus.Integration.Driver.Entities.Quantity value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("MinRetrHeight", out value)) { return value; } return null; } }
    
    

    public enum DefaultStrategyOptions
    {
    
      Safe,
    
      XYParallel,
    
      /// <summary>
      /// Number 2 is left without a name. A stored 2 parses to an unnamed value, while a stored 3
      /// gives Parallel.
      /// </summary>
      Parallel = 3,
    }

    /// <summary>
    /// Unnamed numbers pass through without error, so compare against named members rather than
    /// assuming one of them matched.
    /// </summary>
    public DefaultStrategyOptions DefaultStrategy_Enum { get { return (DefaultStrategyOptions)Enum.Parse(typeof(DefaultStrategyOptions), DefaultStrategy.ToString()); } }

    public Nullable<System.Int32> DefaultStrategy { get { System.Int32 value; if (TryGetValue<System.Int32>("DefaultStrategy", out value)) { return value; } return null; } }
    

    public Telbezo.Palplus.Integration.Driver.Entities.Quantity SafeRetrHeight { get { Telbezo.Palplus.Integration.Driver.Entities.Quantity value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("SafeRetrHeight", out value)) { return value; } return null; } }


    public Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector ShutdownPosition { get { Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.EuclideanVector>("ShutdownPosition", out value)) { return value; } return null; } }


    public IModuleReference DefaultWaste { get { IModuleReference value; if (TryGetValue<IModuleReference>("DefaultWaste", out value)) { return value; } return null; } }


    /// <summary>
    /// The stored module reference, or null when the key is absent.
    /// </summary>
    public IModuleReference PausePosition { get { IModuleReference value; if (TryGetValue<IModuleReference>("PausePosition", out value)) { return value; } return null; } }
    


    public enum TouchdownModeOptions
    {
    
      Legacy,
    
      TorqueMode,
    }

    public TouchdownModeOptions TouchdownMode_Enum { get { return (TouchdownModeOptions)Enum.Parse(typeof(TouchdownModeOptions), TouchdownMode.ToString()); } }

    /// <summary>
    /// The raw number behind TouchdownMode_Enum. It is null when no mode is stored.
    /// </summary>
    public Nullable<System.Int32> TouchdownMode { get { System.Int32 value; if (TryGetValue<System.Int32>("TouchdownMode", out value)) { return value; } return null; } }
    

    public Telbezo.Palplus.Integration.Driver.Entities.Quantity TouchdownCurrent { get { Telbezo.Palplus.Integration.Driver.Entities.Quantity value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("TouchdownCurrent", out value)) { return value; } return null; } }


    /// <summary>
    /// Follows the same lookup as TouchdownCurrent: null means the key is absent.
    /// </summary>
    public Telbezo.Palplus.Integration.Driver.Entities.Quantity ContainerTouchdownCurrent { get { Telbezo.Palplus.Integration.Driver.Entities.Quantity value; if (TryGetValue<Telbezo.Palplus.Integration.Driver.Entities.Quantity>("ContainerTouchdownCurrent", out value)) { return value; } return null; } }


  }
}
