using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class Obstacle
  /// <summary>
  /// TypeName ties this class to its description entry; renaming the constant breaks that link.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class Obstacle : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, IObstacle, ITeachable, ITeachTarget
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "ObstacleDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; no extra state is kept.
    /// </summary>
    internal Obstacle(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.Obstacle">The writable copy of this Machine Object.</returns>
    public Obstacle CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<Obstacle>();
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
        // Index zero throws if the ModelObject attribute is removed from this class.
        return typeof(Obstacle).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    /// <summary>
    ///   spacial extension in x
    /// </summary>
    public ParameterAccessor<Double> ExtensionX
    {
      get
      {
        // The three extension parameters together give the box size along x, y and z; each is read
        // by its own name.
        return new ParameterAccessor<Double>(this, "ExtensionX");
      }
    }

    /// <summary>
    ///   spacial extension in y
    /// </summary>
    public ParameterAccessor<Double> ExtensionY
    {
      get
      {
        return new ParameterAccessor<Double>(this, "ExtensionY");
      }
    }

    /// <summary>
    ///   spacial extension in z
    /// </summary>
    public ParameterAccessor<Double> ExtensionZ
    {
      get
      {
        return new ParameterAccessor<Double>(this, "ExtensionZ");
      }
    }
    #endregion
  }
  #endregion
}
