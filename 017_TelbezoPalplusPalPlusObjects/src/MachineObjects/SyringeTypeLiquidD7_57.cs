/*
 * Presents one machine-object data record as a typed syringe description, registered by its
 * attribute under the SyringeTypeLiquidD7_57Description model type. The constructor hands the data
 * object to the base class, and the class declares no fields, so every value lives in the base
 * data. Each parameter property builds a ParameterAccessor from this instance and a parameter name
 * string, and all access to stored values goes through that accessor. CreateUpdateObject asks the
 * base class for an update object and wraps it again as this same type, so the typed properties
 * stay available on the copy.
 */
#region using

using System;
using System.Reflection;
using System.Xml.Serialization;


using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;

#endregion // using

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// This class is an automatically generated wrapper class for the
  /// SyringeTypeLiquidD7_57Description.Please do not modify this class.
  /// It will be overwritten by the next code generation.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "SyringeTypeLiquidD7_57Description")]
  public class SyringeTypeLiquidD7_57 : MachineObjectData, ISyringeTypeLiquid
  {
    #region public constants
    /// <summary>
    /// Type name constant
    /// </summary>
    public const string TypeName = "SyringeTypeLiquidD7_57Description";
    #endregion // public constants

    #region Construction

    /// <summary>
    /// Constructor
    /// </summary>
    internal SyringeTypeLiquidD7_57(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject)
      : base(dataObject)
    {
    }

    /// <summary>
    /// Creates an update object
    /// </summary>
    /// <returns>SyringeTypeLiquidD7_57</returns>
    public new SyringeTypeLiquidD7_57 CreateUpdateObject()
    {
      // The base call returns the base type, and ToModelObject wraps the result as
      // SyringeTypeLiquidD7_57 so callers can still reach the parameter properties. The method
      // hides the base method with new rather than overriding it. Code that holds this object
      // through a base-typed reference therefore runs the base version and gets the untyped
      // result.
      return base.CreateUpdateObject().ToModelObject<SyringeTypeLiquidD7_57>();
    }
    #endregion // Construction

    #region ModelObject metadata

    /// <summary>
    /// Reads the ModelObject attribute by reflection on each access, with no caching and with
    /// inherited attributes excluded. The [0] index needs at least one such attribute on this
    /// class. Without the attribute above the class, this getter would throw at run time.
    /// </summary>
    private static ModelObjectAttribute Metadata {
        get {
            return typeof(SyringeTypeLiquidD7_57).GetCustomAttributes(
                typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        }
    }

#endregion // ModelObject metadata

    #region PalPlus Parameters

    /// <summary>
    /// Each getter creates a new accessor on every call. The string argument, not the property
    /// name, decides which stored parameter is used. Renaming the property alone changes nothing
    /// for the stored data, while changing the string points the accessor at a different parameter.
    /// </summary>
    public ParameterAccessor<bool> IsImmutable {
        get {
            return new ParameterAccessor<bool>(this, "IsImmutable");
        }
    }

    public ParameterAccessor<bool> IsEmbeddedResource {
        get {
            return new ParameterAccessor<bool>(this, "IsEmbeddedResource");
        }
    }

    /// <summary>
    /// The type argument sets the value type the accessor works with. Numeric settings use double,
    /// flags use bool, descriptive fields such as PointStyle use string, and the stroke count uses
    /// int.
    /// </summary>
    public ParameterAccessor<double> SyringeVolume {
        get {
            return new ParameterAccessor<double>(this, "SyringeVolume");
        }
    }

    public ParameterAccessor<double> NeedleLength {
        get {
            return new ParameterAccessor<double>(this, "NeedleLength");
        }
    }

    public ParameterAccessor<string> PointStyle {
        get {
            return new ParameterAccessor<string>(this, "PointStyle");
        }
    }

    public ParameterAccessor<string> PlungerTip {
        get {
            return new ParameterAccessor<string>(this, "PlungerTip");
        }
    }

    public ParameterAccessor<double> ScaleLength {
        get {
            return new ParameterAccessor<double>(this, "ScaleLength");
        }
    }

    public ParameterAccessor<string> Gauge {
        get {
            return new ParameterAccessor<string>(this, "Gauge");
        }
    }

    public ParameterAccessor<double> NeedleOutDia {
        get {
            return new ParameterAccessor<double>(this, "NeedleOutDia");
        }
    }

    public ParameterAccessor<double> NeedleInnerDia {
        get {
            return new ParameterAccessor<double>(this, "NeedleInnerDia");
        }
    }

    public ParameterAccessor<double> PenDepthMax {
        get {
            return new ParameterAccessor<double>(this, "PenDepthMax");
        }
    }

    public ParameterAccessor<double> PenVelMax {
        get {
            return new ParameterAccessor<double>(this, "PenVelMax");
        }
    }

    public ParameterAccessor<double> PenVelDef {
        get {
            return new ParameterAccessor<double>(this, "PenVelDef");
        }
    }

    /// <summary>
    /// Obsolete with no message, so callers still compile with a warning and still reach the same
    /// stored parameter.
    /// </summary>
    [Obsolete()]
    public ParameterAccessor<double> PenForceMax {
        get {
            return new ParameterAccessor<double>(this, "PenForceMax");
        }
    }

    public ParameterAccessor<bool> BottomSense {
        get {
            return new ParameterAccessor<bool>(this, "BottomSense");
        }
    }

    public ParameterAccessor<double> AspirateMax {
        get {
            return new ParameterAccessor<double>(this, "AspirateMax");
        }
    }

    public ParameterAccessor<double> AspirateDef {
        get {
            return new ParameterAccessor<double>(this, "AspirateDef");
        }
    }

    [Obsolete()]
    public ParameterAccessor<double> AspirateAccDef {
        get {
            return new ParameterAccessor<double>(this, "AspirateAccDef");
        }
    }

    public ParameterAccessor<double> AspirateDelayDef {
        get {
            return new ParameterAccessor<double>(this, "AspirateDelayDef");
        }
    }

    public ParameterAccessor<double> DispenseMax {
        get {
            return new ParameterAccessor<double>(this, "DispenseMax");
        }
    }

    public ParameterAccessor<double> DispenseDef {
        get {
            return new ParameterAccessor<double>(this, "DispenseDef");
        }
    }

    [Obsolete()]
    public ParameterAccessor<double> DispenseAccDef {
        get {
            return new ParameterAccessor<double>(this, "DispenseAccDef");
        }
    }

    public ParameterAccessor<double> DispenseDelayDef {
        get {
            return new ParameterAccessor<double>(this, "DispenseDelayDef");
        }
    }

    /// <summary>
    /// All four FillStrokesAsp and FillStrokesDisp accessors are marked Obsolete in the same way,
    /// and each still reads its named parameter.
    /// </summary>
    [Obsolete()]
    public ParameterAccessor<double> FillStrokesAspMax {
        get {
            return new ParameterAccessor<double>(this, "FillStrokesAspMax");
        }
    }

    [Obsolete()]
    public ParameterAccessor<double> FillStrokesAspDef {
        get {
            return new ParameterAccessor<double>(this, "FillStrokesAspDef");
        }
    }

    [Obsolete()]
    public ParameterAccessor<double> FillStrokesDispMax {
        get {
            return new ParameterAccessor<double>(this, "FillStrokesDispMax");
        }
    }

    [Obsolete()]
    public ParameterAccessor<double> FillStrokesDispDef {
        get {
            return new ParameterAccessor<double>(this, "FillStrokesDispDef");
        }
    }

    /// <summary>
    /// This is the only accessor in the class typed as int. The other fill-stroke values are
    /// double, so code that reads them generically must not assume a single numeric type.
    /// </summary>
    public ParameterAccessor<int> FillStrokesCountDef {
        get {
            return new ParameterAccessor<int>(this, "FillStrokesCountDef");
        }
    }

    public ParameterAccessor<double> FillStrokesVolDef {
        get {
            return new ParameterAccessor<double>(this, "FillStrokesVolDef");
        }
    }
    #endregion // PalPlus Parameters
  }
}
