/*
 * Extends IMoveTarget with one get-only double accessor, so an attachable object is also a move
 * target that carries MaxIndex.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IAttachable : IMachineObjectData, IParameterContainer, IXmlSerializable, IMoveTarget
  {
    ParameterAccessor<double> Height { get; }
  }
}
