using System;
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class PassiveWashLiner80
  /// <summary>
  ///  Instantiation of the PassiveWashLiner, but with an 80mm penetration distance. One or more instances of this class must be created and their & their parameters defined in a Robot configuration.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class PassiveWashLiner80 : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IMoveTarget, IPenetratable, ITeachable, IWashSource
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "PassiveWashLiner80Description";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; this class exposes the same parameters as PassiveWashLiner,
    /// and its summary sets an 80 mm penetration distance.
    /// </summary>
    internal PassiveWashLiner80(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.PassiveWashLiner80">The writable copy of this Machine Object.</returns>
    public PassiveWashLiner80 CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<PassiveWashLiner80>();
    }
    #endregion


    #region Parameters
    /// <summary>
    ///  The type of data object behind this object wrapper
    /// </summary>
    private static ModelObjectAttribute Metadata
    {
      get
      {
        // Index zero throws if the ModelObject attribute is missing from this class.
        return typeof(PassiveWashLiner80).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    public ParameterAccessor<Int32> Index
    {
      get
      {
        // Index is expected to stay within MaxIndex, but this accessor does not check it.
        return new ParameterAccessor<Int32>(this, "Index");
      }
    }

    /// <summary>
    ///   Max index number of positions on rotary axes. Used to publish Index.ndex < Range = 1 to Siz.xe count of wash vial positions on table. attribute.count value in Limdevice IndexResource element.
    /// </summary>
    public ParameterAccessor<Int32> MaxIndex
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "MaxIndex");
      }
    }

    /// <summary>
    ///   Distance of upper most rest (home) volume in ul to Liner Stopper
    /// </summary>
    public ParameterAccessor<Double> VoidDistance
    {
      get
      {
        // The summary describes a distance but gives its unit as ul.
        return new ParameterAccessor<Double>(this, "VoidDistance");
      }
    }

    /// <summary>
    ///   Liner volume limitation in ul. Washing Interface raises Warning if needle leaves Volume
    /// </summary>
    public ParameterAccessor<Double> Volume
    {
      get
      {
        // In microlitres; per the summary, a warning is raised once the needle leaves this volume.
        return new ParameterAccessor<Double>(this, "Volume");
      }
    }

    /// <summary>
    ///   Offset applied to the given Z values while not penetrating for simple move operations for tolerances the user has to inspect. Defined by hardware, showed to give information and ease the calculation between Z aspirate referenced to the sample and Z clean.
    /// </summary>
    public ParameterAccessor<Double> ZTolerance
    {
      get
      {
        return new ParameterAccessor<Double>(this, "ZTolerance");
      }
    }

    /// <summary>
    ///   Needle penetration speed in mm/min. The penetration speed is the speed deemed safe to enter into the target liquid without disturbing it. It is defined by the hardware.
    /// </summary>
    public ParameterAccessor<Double> PenetrationSpeed
    {
      get
      {
        // In mm per minute, unlike the injector speeds, which are per second.
        return new ParameterAccessor<Double>(this, "PenetrationSpeed");
      }
    }

    /// <summary>
    ///   Needle de-penetration speed in mm/min. The de-penetration speed is the speed deemed safe to remove the needle from an immersed state. It is defined by the hardware.
    /// </summary>
    public ParameterAccessor<Double> DepenetrationSpeed
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DepenetrationSpeed");
      }
    }

    /// <summary>
    ///   Needle penetration depth below the target in mm. If no value is given during a move (i.e. aspiration or dispense), this value will be taken by default. It is defined by the hardware.
    /// </summary>
    public ParameterAccessor<Double> MaxNdlPenetrDepth
    {
      get
      {
        // Used when a move gives no depth; DefNdlPenetrDepth below has a typical value of 29.
        return new ParameterAccessor<Double>(this, "MaxNdlPenetrDepth");
      }
    }

    /// <summary>
    ///   Needle penetration depth. Typical value: 29
    /// </summary>
    public ParameterAccessor<Double> DefNdlPenetrDepth
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DefNdlPenetrDepth");
      }
    }
    #endregion
  }
  #endregion
}
