/*
 * Wraps the "AnalogInputSignalDescription" machine object as a typed view of four parameters: a
 * Source reference and three readings, with Temperature and Voltage as doubles and ADCValue as an
 * int.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "AnalogInputSignalDescription")]
  public class AnalogInputSignal : MachineObjectData, IChangeableParamSet, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IComposite, ICopyable, ICreatable, IDataPublisher, ISignal
  {
    public const string TypeName = "AnalogInputSignalDescription";

    internal AnalogInputSignal(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public AnalogInputSignal CreateUpdateObject()
    {
      // ToModelObject<AnalogInputSignal> turns the base update object into this wrapper type, so
      // callers keep the typed properties.
      return base.CreateUpdateObject().ToModelObject<AnalogInputSignal>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(AnalogInputSignal).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// Source is the only parameter typed as a Base.MachineObjectReference; the other three are
    /// numeric.
    /// </summary>
    public ParameterAccessor<Base.MachineObjectReference> Source { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "Source"); } }
    public ParameterAccessor<double> Temperature { get{ return new ParameterAccessor<double>(this, "Temperature"); } }
    public ParameterAccessor<double> Voltage { get{ return new ParameterAccessor<double>(this, "Voltage"); } }
    public ParameterAccessor<int> ADCValue { get{ return new ParameterAccessor<int>(this, "ADCValue"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
