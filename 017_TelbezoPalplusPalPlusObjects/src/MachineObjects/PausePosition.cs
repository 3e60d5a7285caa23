using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class PausePosition
  /// <summary>
  /// TypeName ties this class to its description entry; the class adds no parameters of its own.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class PausePosition : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICopyable, ICreatable, IPausePosition, ITeachTarget, ITeachable
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "PausePositionDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; all data comes from the base.
    /// </summary>
    internal PausePosition(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.PausePosition">The writable copy of this Machine Object.</returns>
    public PausePosition CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<PausePosition>();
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
        return typeof(PausePosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }
    #endregion
  }
  #endregion
}
