using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class OutputSignal
  /// <summary>
  /// TypeName ties this class to its description entry.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class OutputSignal : MachineObjectData, IChangeableParamSet, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, ICopyable, ICreatable, IDataPublisher, ISignal
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "OutputSignalDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; no extra state is kept.
    /// </summary>
    internal OutputSignal(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.OutputSignal">The writable copy of this Machine Object.</returns>
    public OutputSignal CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<OutputSignal>();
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
        return typeof(OutputSignal).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    public ParameterAccessor<MachineObjectReference> Destination
    {
      get
      {
        // References the target object; DestinationAux is the alternate target when the output can
        // be switched.
        return new ParameterAccessor<MachineObjectReference>(this, "Destination");
      }
    }

    /// <summary>
    ///   Provides destination reference in case of switchable outputs between multiple machine objects.
    /// </summary>
    public ParameterAccessor<MachineObjectReference> DestinationAux
    {
      get
      {
        return new ParameterAccessor<MachineObjectReference>(this, "DestinationAux");
      }
    }

    /// <summary>
    ///   In case of pulse trigger, this value is used to determine the pulse duration in ms. 0 value is an immediate reset.
    /// </summary>
    public ParameterAccessor<Double> PulseDuration
    {
      get
      {
        // In milliseconds; per the summary, 0 resets the output at once.
        return new ParameterAccessor<Double>(this, "PulseDuration");
      }
    }

    public ParameterAccessor<Boolean> SignalOn
    {
      get
      {
        return new ParameterAccessor<Boolean>(this, "SignalOn");
      }
    }

    public ParameterAccessor<Boolean> SwitchOffOnReset
    {
      get
      {
        // The name must match the description file exactly.
        return new ParameterAccessor<Boolean>(this, "SwitchOffOnReset");
      }
    }
    #endregion
  }
  #endregion
}
