/*
 * Extends ITool with two bool accessors, UseTeachingAdapter and TeachingAdapterMounted, so
 * implementers also supply the inherited double Length.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolTeachingStrategy : IMachineObjectData, IParameterContainer, IXmlSerializable, ITool
  {
    ParameterAccessor<bool> UseTeachingAdapter { get; }
    ParameterAccessor<bool> TeachingAdapterMounted { get; }
  }
}
