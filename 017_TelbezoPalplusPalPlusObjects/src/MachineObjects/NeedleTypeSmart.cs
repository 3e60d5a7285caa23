using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class NeedleTypeSmart
  /// <summary>
  ///  Needle Type for srt robot
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class NeedleTypeSmart : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, INeedleType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "NeedleTypeSmartDescription";


    #region Constructors
    /// <summary>
    /// Only code in this assembly can wrap a data object; the same data is viewed through this
    /// typed class, and no state of its own is added.
    /// </summary>
    internal NeedleTypeSmart(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.NeedleTypeSmart">The writable copy of this Machine Object.</returns>
    public NeedleTypeSmart CreateUpdateObject()
    {
      // ToModelObject re-wraps the base copy as this type, so callers edit the copy through the
      // same typed accessors and not through the original.
      return base.CreateUpdateObject().ToModelObject<NeedleTypeSmart>();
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
        // Reads the ModelObject attribute declared on this class; indexing element zero throws if
        // the attribute is ever removed from the class declaration.
        return typeof(NeedleTypeSmart).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    public ParameterAccessor<Boolean> IsImmutable
    {
      get
      {
        // Each get builds a fresh accessor bound by name, so the string must match the parameter
        // name in the description exactly; a typo fails only at lookup.
        return new ParameterAccessor<Boolean>(this, "IsImmutable");
      }
    }

    public ParameterAccessor<Boolean> IsEmbeddedResource
    {
      get
      {
        return new ParameterAccessor<Boolean>(this, "IsEmbeddedResource");
      }
    }

    /// <summary>
    ///   Needle total length
    /// </summary>
    public ParameterAccessor<Double> NeedleLength
    {
      get
      {
        // The accessor holds only this object and a name, so read it again after
        // CreateUpdateObject to see values on the copy.
        return new ParameterAccessor<Double>(this, "NeedleLength");
      }
    }

    /// <summary>
    ///   Point Style (0=Plain points with chamfer, 1=Special conical points up to 32 G, 2=Blunt point, 3=Tapered (metal) points)
    /// </summary>
    public ParameterAccessor<Int32> PointStyle
    {
      get
      {
        // Typed as Int32 although the summary lists only codes 0 to 3; no range is checked here.
        return new ParameterAccessor<Int32>(this, "PointStyle");
      }
    }

    /// <summary>
    ///   Gauge
    /// </summary>
    public ParameterAccessor<String> Gauge
    {
      get
      {
        // Gauge is kept as text, not a number, so compare it as a string.
        return new ParameterAccessor<String>(this, "Gauge");
      }
    }

    /// <summary>
    ///   Out diameter
    /// </summary>
    public ParameterAccessor<Double> NeedleOutDia
    {
      get
      {
        return new ParameterAccessor<Double>(this, "NeedleOutDia");
      }
    }

    /// <summary>
    ///   Inner diameter in 0.1mm
    /// </summary>
    public ParameterAccessor<Double> NeedleInnerDia
    {
      get
      {
        // Units differ from the other lengths here: the summary gives this diameter in tenths of a
        // millimetre.
        return new ParameterAccessor<Double>(this, "NeedleInnerDia");
      }
    }

    /// <summary>
    ///   Flange type (0=normal Laboport 1=luer-lock options; 2=no flange)
    /// </summary>
    public ParameterAccessor<Int32> NeedleFlangeType
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "NeedleFlangeType");
      }
    }

    /// <summary>
    ///   Coating (0=no coating, 1=ultra-silicon coating)
    /// </summary>
    public ParameterAccessor<Int32> NeedleCoating
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "NeedleCoating");
      }
    }

    /// <summary>
    ///   Penetration depth below the carrier tube, cannot be changed at mixer session level.
    /// </summary>
    public ParameterAccessor<Double> PenDepthMax
    {
      get
      {
        // The summary says this depth is fixed at mixer session level; nothing in this wrapper
        // enforces that.
        return new ParameterAccessor<Double>(this, "PenDepthMax");
      }
    }

    /// <summary>
    ///   Maximum penetration speed in mm/min.
    /// </summary>
    public ParameterAccessor<Double> PenVelMax
    {
      get
      {
        return new ParameterAccessor<Double>(this, "PenVelMax");
      }
    }

    /// <summary>
    ///   Default curve for penetration speed in mm/min.
    /// </summary>
    public ParameterAccessor<Double> PenVelDef
    {
      get
      {
        // Speeds in this class are per minute, while the injector speeds are per second; convert
        // before comparing.
        return new ParameterAccessor<Double>(this, "PenVelDef");
      }
    }

    /// <summary>
    ///   Controls the force measurement used to perform bottom sense needle penetrations. True if sensitive, False otherwise.
    /// </summary>
    public ParameterAccessor<Boolean> BottomSense
    {
      get
      {
        return new ParameterAccessor<Boolean>(this, "BottomSense");
      }
    }

    /// <summary>
    ///   Maximum aspiration volume in ul.
    /// </summary>
    public ParameterAccessor<Double> AspirateMax
    {
      get
      {
        return new ParameterAccessor<Double>(this, "AspirateMax");
      }
    }

    /// <summary>
    ///   Default aspirate volume in ul.
    /// </summary>
    public ParameterAccessor<Double> AspirateDef
    {
      get
      {
        // Volumes here are in microlitres; the default is expected to lie within the maximum read
        // above, but no check is made here.
        return new ParameterAccessor<Double>(this, "AspirateDef");
      }
    }

    /// <summary>
    ///   Default delay before aspiration in seconds.
    /// </summary>
    public ParameterAccessor<Double> AspirateDelayDef
    {
      get
      {
        return new ParameterAccessor<Double>(this, "AspirateDelayDef");
      }
    }

    /// <summary>
    ///   Maximum dispense volume in ul.
    /// </summary>
    public ParameterAccessor<Double> DispenseMax
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DispenseMax");
      }
    }

    /// <summary>
    ///   Default dispense volume in ul.
    /// </summary>
    public ParameterAccessor<Double> DispenseDef
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DispenseDef");
      }
    }

    /// <summary>
    ///   Default delay after dispense in seconds.
    /// </summary>
    public ParameterAccessor<Double> DispenseDelayDef
    {
      get
      {
        return new ParameterAccessor<Double>(this, "DispenseDelayDef");
      }
    }
    #endregion
  }
  #endregion
}
