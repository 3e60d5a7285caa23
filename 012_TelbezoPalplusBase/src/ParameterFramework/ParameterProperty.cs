/*
 * Description properties that can depend on another parameter's value.
 */
namespace Telbezo.Palplus.Base.ParameterFramework
{
    public enum ParameterProperty
    {
        MinValue,
        MaxValue,
        DefaultValue
    }
}
