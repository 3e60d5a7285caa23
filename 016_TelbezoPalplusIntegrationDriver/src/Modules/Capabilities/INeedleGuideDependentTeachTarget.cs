using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability INeedleGuideDependentTeachTarget of a module; modules carrying it are queried with QueryModules&lt;INeedleGuideDependentTeachTarget&gt;()
    /// or GetChildObjects&lt;INeedleGuideDependentTeachTarget&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "INeedleGuideDependentTeachTarget")]
    public interface INeedleGuideDependentTeachTarget : ICapability
    {
    }
}
