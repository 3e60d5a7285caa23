/*
 * Wraps the "ArrowInjectorDescription" machine object, exposing speeds, tolerances and needle
 * penetration depths as double parameters plus two int parameters, each through an accessor
 * created afresh on every get.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "ArrowInjectorDescription")]
  public class ArrowInjector : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IConditioningStation, IPenetratable, IMoveTarget, ICopyable, ICreatable, IInjector, IMinPenetrationDepthTarget, ITeachable, ITeachTarget
  {
    public const string TypeName = "ArrowInjectorDescription";

    internal ArrowInjector(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public ArrowInjector CreateUpdateObject()
    {
      // The base method builds the update object, and ToModelObject<ArrowInjector> converts it so
      // the caller gets this wrapper type.
      return base.CreateUpdateObject().ToModelObject<ArrowInjector>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          // With inherit false, only the attribute declared on ArrowInjector is returned. Index 0
          // exists because that attribute is present.
          return (ModelObjectAttribute)typeof(ArrowInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    public ParameterAccessor<double> PenetrationSpeed { get{ return new ParameterAccessor<double>(this, "PenetrationSpeed"); } }
    public ParameterAccessor<double> DepenetrationSpeed { get{ return new ParameterAccessor<double>(this, "DepenetrationSpeed"); } }
    public ParameterAccessor<double> ZTolerance { get{ return new ParameterAccessor<double>(this, "ZTolerance"); } }
    public ParameterAccessor<double> PositionTolerance { get{ return new ParameterAccessor<double>(this, "PositionTolerance"); } }
    /// <summary>
    /// The default, maximum and minimum penetration depths are three independent parameters, and
    /// this class does not clamp the default to the range set by the other two.
    /// </summary>
    public ParameterAccessor<double> DefNdlPenetrDepth { get{ return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); } }
    public ParameterAccessor<double> MaxNdlPenetrDepth { get{ return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); } }
    public ParameterAccessor<double> MinNdlPenetrDepth { get{ return new ParameterAccessor<double>(this, "MinNdlPenetrDepth"); } }
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    /// <summary>
    /// ArrowCompatibility is held as a plain int, and this class gives no meaning to its values.
    /// </summary>
    public ParameterAccessor<int> ArrowCompatibility { get{ return new ParameterAccessor<int>(this, "ArrowCompatibility"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
