using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IDilutor of a module (a dilutor whose valve and pump the dilutor activities drive).
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IDilutor")]
    public interface IDilutor : ICapability
    {
    }
}
