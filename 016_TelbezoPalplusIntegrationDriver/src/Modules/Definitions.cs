/*
 * Seven module classes give typed, read-only views over the property store inherited from
 * DynamicModule. Each property getter calls TryGetValue with a fixed string key and the expected
 * type, and returns null when that call reports failure, so callers get null rather than a default
 * value for an unset field. Each class carries a DriverModelObjectAttribute with a description
 * name, and a static TypeName that repeats that same literal. Metadata reads the attribute back by
 * reflection. The constructors are internal, so instances can only be created inside this
 * assembly.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules {
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
  using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
  using Telbezo.Palplus.Integration.Driver.Entities;

  /// <summary>
  /// The attribute's second argument is the description name this class is registered under, and
  /// TypeName below repeats the same literal.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "WashVialDescription")]
  public class WashVial : DynamicModule, IWashSource {
    /// <summary>
    /// The internal constructor takes no arguments and sets no values, so every property reads from
    /// the inherited store.
    /// </summary>
    internal WashVial() {}

    /// <summary>
    /// Returns a literal rather than reading the attribute, so renaming the description means
    /// editing both this string and the attribute argument; nothing here checks that the two match.
    /// </summary>
    public static string TypeName { get { return "WashVialDescription"; } }

    /// <summary>
    /// GetCustomAttributes with inherit false looks only at attributes declared directly on this
    /// class, and indexing [0] throws if the attribute is removed. The result is cast because that
    /// call returns object[].
    /// </summary>
    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(WashVial).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// The getter queries the store on every read and caches nothing, so it always shows the
    /// current stored value. For example, a stored 5 returns 5, while an absent key returns null
    /// rather than 0, so 0 and unset stay distinct.
    /// </summary>
    public int? MaxIndex { get { int __p; return (this.TryGetValue<int>("MaxIndex", out __p) ? (int?)__p : null); } }

    /// <summary>
    /// Quantity is a reference type, so it needs no Nullable wrapper. A failed lookup returns null
    /// explicitly instead of whatever the out variable holds.
    /// </summary>
    public Quantity Volume { get { Quantity __p; return (this.TryGetValue<Quantity>("Volume", out __p) ? __p : null); } }

    public Quantity MaxNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity DefNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("DefNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity PenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("PenetrationSpeed", out __p) ? __p : null); } }

    public Quantity DepenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("DepenetrationSpeed", out __p) ? __p : null); } }

    public Quantity ZTolerance { get { Quantity __p; return (this.TryGetValue<Quantity>("ZTolerance", out __p) ? __p : null); } }

    public Quantity Diameter { get { Quantity __p; return (this.TryGetValue<Quantity>("Diameter", out __p) ? __p : null); } }

    public Quantity Height { get { Quantity __p; return (this.TryGetValue<Quantity>("Height", out __p) ? __p : null); } }

    /// <summary>
    /// Holds a reference to another module rather than the vial type's values; nothing in this
    /// class resolves it.
    /// </summary>
    public IModuleReference VialType { get { IModuleReference __p; return (this.TryGetValue<IModuleReference>("VialType", out __p) ? __p : null); } }

    /// <summary>
    /// WashVial is the only class here with both the vial fields and this key. WasteVial and
    /// Reservoir read the same vial keys but not this one.
    /// </summary>
    public Quantity ActualLiquidVolume { get { Quantity __p; return (this.TryGetValue<Quantity>("ActualLiquidVolume", out __p) ? __p : null); } }

  }

  /// <summary>
  /// Registered under its own description name, with the same vial-geometry keys as WashVial apart
  /// from ActualLiquidVolume, and exposed through IWaste instead of IWashSource.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "WasteVialDescription")]
  public class WasteVial : DynamicModule, IWaste {
    /// <summary>
    /// Internal like the other constructors here, so WasteVial instances come only from code in
    /// this assembly.
    /// </summary>
    internal WasteVial() {}

    public static string TypeName { get { return "WasteVialDescription"; } }

    /// <summary>
    /// Throws on access if the attribute is removed from WasteVial, because the lookup indexes [0]
    /// without checking the array length.
    /// </summary>
    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(WasteVial).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// A missing MaxIndex reads as null. Code that needs a number must choose its own fallback.
    /// </summary>
    public int? MaxIndex { get { int __p; return (this.TryGetValue<int>("MaxIndex", out __p) ? (int?)__p : null); } }

    public Quantity Volume { get { Quantity __p; return (this.TryGetValue<Quantity>("Volume", out __p) ? __p : null); } }

    public Quantity MaxNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity DefNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("DefNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity PenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("PenetrationSpeed", out __p) ? __p : null); } }

    public Quantity DepenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("DepenetrationSpeed", out __p) ? __p : null); } }

    public Quantity ZTolerance { get { Quantity __p; return (this.TryGetValue<Quantity>("ZTolerance", out __p) ? __p : null); } }

    public Quantity Diameter { get { Quantity __p; return (this.TryGetValue<Quantity>("Diameter", out __p) ? __p : null); } }

    public Quantity Height { get { Quantity __p; return (this.TryGetValue<Quantity>("Height", out __p) ? __p : null); } }

    /// <summary>
    /// A failed lookup gives null, so callers must check for null before following the reference.
    /// </summary>
    public IModuleReference VialType { get { IModuleReference __p; return (this.TryGetValue<IModuleReference>("VialType", out __p) ? __p : null); } }

  }

  /// <summary>
  /// Implements none of the vial interfaces and exposes only two keys: a geometry reference and a
  /// liquid volume.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "LiquidContainerDescription")]
  public class LiquidContainer : DynamicModule {
    internal LiquidContainer() {}

    public static string TypeName { get { return "LiquidContainerDescription"; } }

    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(LiquidContainer).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// Another module reference. The geometry's values are not read through this class.
    /// </summary>
    public IModuleReference InteriorGeometry { get { IModuleReference __p; return (this.TryGetValue<IModuleReference>("InteriorGeometry", out __p) ? __p : null); } }

    /// <summary>
    /// Uses the same key string as WashVial.ActualLiquidVolume, so both read their own store's
    /// entry under that name.
    /// </summary>
    public Quantity ActualLiquidVolume { get { Quantity __p; return (this.TryGetValue<Quantity>("ActualLiquidVolume", out __p) ? __p : null); } }

  }

  /// <summary>
  /// Reads exactly the keys WasteVial reads, but is exposed through IVial, so code typed against
  /// that interface sees Reservoir and not the two vial classes above.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "ReservoirDescription")]
  public class Reservoir : DynamicModule, IVial {
    internal Reservoir() {}

    public static string TypeName { get { return "ReservoirDescription"; } }

    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(Reservoir).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// Every property is get-only. Changing a value means writing to the underlying store, and the
    /// next read of any getter here reflects it.
    /// </summary>
    public int? MaxIndex { get { int __p; return (this.TryGetValue<int>("MaxIndex", out __p) ? (int?)__p : null); } }

    public Quantity Volume { get { Quantity __p; return (this.TryGetValue<Quantity>("Volume", out __p) ? __p : null); } }

    public Quantity MaxNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity DefNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("DefNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity PenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("PenetrationSpeed", out __p) ? __p : null); } }

    public Quantity DepenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("DepenetrationSpeed", out __p) ? __p : null); } }

    public Quantity ZTolerance { get { Quantity __p; return (this.TryGetValue<Quantity>("ZTolerance", out __p) ? __p : null); } }

    public Quantity Diameter { get { Quantity __p; return (this.TryGetValue<Quantity>("Diameter", out __p) ? __p : null); } }

    public Quantity Height { get { Quantity __p; return (this.TryGetValue<Quantity>("Height", out __p) ? __p : null); } }

    public IModuleReference VialType { get { IModuleReference __p; return (this.TryGetValue<IModuleReference>("VialType", out __p) ? __p : null); } }

  }

  /// <summary>
  /// Exposes a single reference under the key CapProperties.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "CapDescription")]
  public class Cap : DynamicModule {
    internal Cap() {}

    public static string TypeName { get { return "CapDescription"; } }

    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(Cap).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// Returns null when the key is absent, so a Cap without this entry has no properties
    /// reference.
    /// </summary>
    public IModuleReference CapProperties { get { IModuleReference __p; return (this.TryGetValue<IModuleReference>("CapProperties", out __p) ? __p : null); } }

  }

  /// <summary>
  /// Implements IRackItemType and reads the widest key set in this file, mixing nullable bool and
  /// int fields with Quantity fields.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "CartridgeTypeDescription")]
  public class CartridgeType : DynamicModule, IRackItemType {
    internal CartridgeType() {}

    public static string TypeName { get { return "CartridgeTypeDescription"; } }

    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(CartridgeType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// Each nullable bool has three states: stored true, stored false, or null when TryGetValue
    /// fails. Callers that treat null as false lose that distinction.
    /// </summary>
    public bool? IsImmutable { get { bool __p; return (this.TryGetValue<bool>("IsImmutable", out __p) ? (bool?)__p : null); } }

    public bool? IsEmbeddedResource { get { bool __p; return (this.TryGetValue<bool>("IsEmbeddedResource", out __p) ? (bool?)__p : null); } }

    public Quantity Diameter { get { Quantity __p; return (this.TryGetValue<Quantity>("Diameter", out __p) ? __p : null); } }

    public Quantity Height { get { Quantity __p; return (this.TryGetValue<Quantity>("Height", out __p) ? __p : null); } }

    public Quantity MaxUpperAdditionalHeight { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxUpperAdditionalHeight", out __p) ? __p : null); } }

    public Quantity Volume { get { Quantity __p; return (this.TryGetValue<Quantity>("Volume", out __p) ? __p : null); } }

    public Quantity ZTolerance { get { Quantity __p; return (this.TryGetValue<Quantity>("ZTolerance", out __p) ? __p : null); } }

    /// <summary>
    /// A Quantity like the sizes around it, read under its own key AnchorOffset.
    /// </summary>
    public Quantity AnchorOffset { get { Quantity __p; return (this.TryGetValue<Quantity>("AnchorOffset", out __p) ? __p : null); } }

    /// <summary>
    /// Null means no stored value, not false, so callers must choose a default themselves.
    /// </summary>
    public bool? DisposeInWasteContainer { get { bool __p; return (this.TryGetValue<bool>("DisposeInWasteContainer", out __p) ? (bool?)__p : null); } }

    /// <summary>
    /// Read as int and wrapped the same way as MaxIndex. An unset value is null, never 0.
    /// </summary>
    public int? AttachmentSpecifier { get { int __p; return (this.TryGetValue<int>("AttachmentSpecifier", out __p) ? (int?)__p : null); } }

    public Quantity DefNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("DefNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity MaxNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity PenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("PenetrationSpeed", out __p) ? __p : null); } }

    public Quantity DepenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("DepenetrationSpeed", out __p) ? __p : null); } }

    /// <summary>
    /// Like the other flags, reads null when the key is absent.
    /// </summary>
    public bool? AllowNeedleTransport { get { bool __p; return (this.TryGetValue<bool>("AllowNeedleTransport", out __p) ? (bool?)__p : null); } }

    public bool? IsNeedleSealable { get { bool __p; return (this.TryGetValue<bool>("IsNeedleSealable", out __p) ? (bool?)__p : null); } }

    public Quantity SealSearchSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("SealSearchSpeed", out __p) ? __p : null); } }

    public Quantity SealSearchDistance { get { Quantity __p; return (this.TryGetValue<Quantity>("SealSearchDistance", out __p) ? __p : null); } }

    public Quantity SealCurrent { get { Quantity __p; return (this.TryGetValue<Quantity>("SealCurrent", out __p) ? __p : null); } }

    /// <summary>
    /// The one key that differs from UspeCartridgeType, which reads TipLength in this position
    /// instead.
    /// </summary>
    public Quantity NeedleLength { get { Quantity __p; return (this.TryGetValue<Quantity>("NeedleLength", out __p) ? __p : null); } }

  }

  /// <summary>
  /// Reads the same keys as CartridgeType except NeedleLength, which is replaced by TipLength, and
  /// also implements IRackItemType.
  /// </summary>
  [DriverModelObjectAttribute(DriverModelObjectType.Module, "UspeCartridgeTypeDescription")]
  public class UspeCartridgeType : DynamicModule, IRackItemType {
    internal UspeCartridgeType() {}

    public static string TypeName { get { return "UspeCartridgeTypeDescription"; } }

    /// <summary>
    /// Reflects on UspeCartridgeType itself. The inherit-false lookup would not find an attribute
    /// declared only on a base type.
    /// </summary>
    static DriverModelObjectAttribute Metadata { get { return (DriverModelObjectAttribute)typeof(UspeCartridgeType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; } }

    /// <summary>
    /// As in CartridgeType, a stored false and a missing key read as false and null.
    /// </summary>
    public bool? IsImmutable { get { bool __p; return (this.TryGetValue<bool>("IsImmutable", out __p) ? (bool?)__p : null); } }

    public bool? IsEmbeddedResource { get { bool __p; return (this.TryGetValue<bool>("IsEmbeddedResource", out __p) ? (bool?)__p : null); } }

    public Quantity Diameter { get { Quantity __p; return (this.TryGetValue<Quantity>("Diameter", out __p) ? __p : null); } }

    public Quantity Height { get { Quantity __p; return (this.TryGetValue<Quantity>("Height", out __p) ? __p : null); } }

    public Quantity MaxUpperAdditionalHeight { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxUpperAdditionalHeight", out __p) ? __p : null); } }

    public Quantity Volume { get { Quantity __p; return (this.TryGetValue<Quantity>("Volume", out __p) ? __p : null); } }

    public Quantity ZTolerance { get { Quantity __p; return (this.TryGetValue<Quantity>("ZTolerance", out __p) ? __p : null); } }

    public Quantity AnchorOffset { get { Quantity __p; return (this.TryGetValue<Quantity>("AnchorOffset", out __p) ? __p : null); } }

    public bool? DisposeInWasteContainer { get { bool __p; return (this.TryGetValue<bool>("DisposeInWasteContainer", out __p) ? (bool?)__p : null); } }

    /// <summary>
    /// An int? read on every access, null when TryGetValue fails.
    /// </summary>
    public int? AttachmentSpecifier { get { int __p; return (this.TryGetValue<int>("AttachmentSpecifier", out __p) ? (int?)__p : null); } }

    public Quantity DefNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("DefNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity MaxNdlPenetrDepth { get { Quantity __p; return (this.TryGetValue<Quantity>("MaxNdlPenetrDepth", out __p) ? __p : null); } }

    public Quantity PenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("PenetrationSpeed", out __p) ? __p : null); } }

    public Quantity DepenetrationSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("DepenetrationSpeed", out __p) ? __p : null); } }

    public bool? AllowNeedleTransport { get { bool __p; return (this.TryGetValue<bool>("AllowNeedleTransport", out __p) ? (bool?)__p : null); } }

    /// <summary>
    /// Null here means the key was not found, not that the item cannot be sealed.
    /// </summary>
    public bool? IsNeedleSealable { get { bool __p; return (this.TryGetValue<bool>("IsNeedleSealable", out __p) ? (bool?)__p : null); } }

    public Quantity SealSearchSpeed { get { Quantity __p; return (this.TryGetValue<Quantity>("SealSearchSpeed", out __p) ? __p : null); } }

    public Quantity SealSearchDistance { get { Quantity __p; return (this.TryGetValue<Quantity>("SealSearchDistance", out __p) ? __p : null); } }

    public Quantity SealCurrent { get { Quantity __p; return (this.TryGetValue<Quantity>("SealCurrent", out __p) ? __p : null); } }

    /// <summary>
    /// Only UspeCartridgeType reads this key. Code written against CartridgeType.NeedleLength will
    /// not find a value under this name.
    /// </summary>
    public Quantity TipLength { get { Quantity __p; return (this.TryGetValue<Quantity>("TipLength", out __p) ? __p : null); } }

  }
}
